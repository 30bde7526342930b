/*
 * Runs a four-weapon shop screen that shows the selected weapon's model and spec panel and lets
 * the player buy locked weapons with cash kept in PlayerPrefs. Every frame, Update refreshes the
 * cash label and calls gunsSpecs, which sets the title and shows either Play or Buy with a price
 * tag, based on the weapon's unlock flag. The next and previous handlers move weaponIndex around a
 * ring from 0 to 3 and copy it into weaponNumber. GunBuyBtnClick spends cash, sets the unlock flag
 * and shows a result message that ClearBuyTxt hides after three seconds; the next Update then
 * shows the weapon as owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopController : MonoBehaviour {

    /// <summary>
    /// Update indexes gunsSpec with every index of weaponsModels, so gunsSpec needs at least as
    /// many entries; priceTags entries 0 to 2 belong to weapons 1 to 3.
    /// </summary>
    public GameObject[] weaponsModels, gunsSpec, priceTags;
    public GameObject PlayBtn, BuyBtn, LockedTxt, gunBuyTxt;
    private int weaponIndex;
    /// <summary>
    /// Only the two browse handlers write this, and Start resets weaponIndex but not this field, so
    /// the two can differ until a browse button is pressed.
    /// </summary>
    public static int weaponNumber;


    public Text gunstitle, cashTxt;

    void Start()
    {
        weaponIndex = 0;
    }
    void Update()
    {
        // GetInt returns 0 for a missing key, so a player with no saved cash sees "$0".
        cashTxt.text = "$" + PlayerPrefs.GetInt("totalCash");
        gunsSpecs();
		// Only the model and spec panel at weaponIndex stay active; every other one is hidden each
		// frame.
		for(int i = 0; i < weaponsModels.Length; i++)
        {
            if (weaponIndex == i)
            {
                if (!weaponsModels[i].activeInHierarchy)
                {
                    weaponsModels[i].SetActive(true);
                }
                gunsSpec[i].SetActive(true);
            }
            else
            {
                weaponsModels[i].SetActive(false);
                gunsSpec[i].SetActive(false);
            }
        }
    }
    void gunsSpecs()
    {
        // Weapon 0 has no unlock key and is always playable, with all price tags hidden.
        if(weaponIndex == 0)
        {
            gunstitle.text = "SNIPER RIFLE";
            BuyBtn.SetActive(false);
            PlayBtn.SetActive(true);
            LockedTxt.SetActive(false);
            priceTags[0].SetActive(false);
            priceTags[1].SetActive(false);
            priceTags[2].SetActive(false);
        }
        if (weaponIndex == 1)
        {
            gunstitle.text = "SMK XS38";
            // A stored value of 1 means owned; a missing key reads as 0, so the weapon starts
            // locked and shows priceTags[weaponIndex - 1].
            if (PlayerPrefs.GetInt("SMK-XS38") == 1)
            {
                BuyBtn.SetActive(false);
                PlayBtn.SetActive(true);
                LockedTxt.SetActive(false);
                priceTags[0].SetActive(false);
                priceTags[1].SetActive(false);
                priceTags[2].SetActive(false);
            }
            else
            {
                BuyBtn.SetActive(true);
                PlayBtn.SetActive(false);
                LockedTxt.SetActive(true);
                priceTags[0].SetActive(true);
                priceTags[1].SetActive(false);
                priceTags[2].SetActive(false);
            }
        }
        if (weaponIndex == 2)
        {
            gunstitle.text = "MK-16 RIFLE";
            if (PlayerPrefs.GetInt("MK-16-RIFLE") == 1)
            {
                BuyBtn.SetActive(false);
                PlayBtn.SetActive(true);
                LockedTxt.SetActive(false);
                priceTags[0].SetActive(false);
                priceTags[1].SetActive(false);
                priceTags[2].SetActive(false);
            }
            else
            {
                BuyBtn.SetActive(true);
                PlayBtn.SetActive(false);
                LockedTxt.SetActive(true);
                priceTags[1].SetActive(true);
                priceTags[0].SetActive(false);
                priceTags[2].SetActive(false);
            }
        }
        if (weaponIndex == 3)
        {
            gunstitle.text = "KSVK SNIPER RIFLE";
            if (PlayerPrefs.GetInt("KSVK-SNIPER-RIFLE") == 1)
            {
                BuyBtn.SetActive(false);
                PlayBtn.SetActive(true);
                LockedTxt.SetActive(false);
                priceTags[0].SetActive(false);
                priceTags[1].SetActive(false);
                priceTags[2].SetActive(false);
            }
            else
            {
                BuyBtn.SetActive(true);
                PlayBtn.SetActive(false);
                LockedTxt.SetActive(true);
                priceTags[2].SetActive(true);
                priceTags[0].SetActive(false);
                priceTags[1].SetActive(false);
            }
        }
    }
    public void nextGunItemBtnClick()
    {

        // Wraps forward: at 3 the index is set to -1 and the check below raises it to 0, while 1
        // simply becomes 2.
        if (weaponIndex == 3)
        {
            weaponIndex = -1;
        }
        if(weaponIndex < 3)
        {
            weaponIndex++;
        }
        weaponNumber = weaponIndex;
        // Hides any purchase message left over from the previous weapon.
        ClearBuyTxt();
        PlaySound.instance.PlayButtonSound();
    }
    public void prevGunItemBtnClick()
    {
        // Wraps backward the same way: 0 becomes 4, then the check below lowers it to 3.
        if (weaponIndex == 0)
        {
            weaponIndex = 4;
        }
        if (weaponIndex > 0)
        {
            weaponIndex--;
        }
        weaponNumber = weaponIndex;
        ClearBuyTxt();
        PlaySound.instance.PlayButtonSound();
    }
    public void GunBuyBtnClick()
    {
        // Prices are 1000, 5000 and 10000 for weapons 1, 2 and 3; on weapon 0 only the sound
        // plays. Ownership is not checked here, because gunsSpecs hides BuyBtn once a weapon is
        // owned.
        if (weaponIndex == 1)
        {
            if (PlayerPrefs.GetInt("totalCash") >= 1000)
            {
                PlayerPrefs.SetInt("SMK-XS38", 1);
                // Cash is read again after the check, so 1200 becomes 200.
                PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") - 1000);

                gunBuyTxt.SetActive(true);
                gunBuyTxt.GetComponent<Text>().text = "PURCHASE SUCCESSFULL";
                gunBuyTxt.GetComponent<Text>().color = Color.green;
                // Cancelling first restarts the three-second timer on repeated clicks, so an
                // earlier pending call cannot hide the new message early.
                CancelInvoke("ClearBuyTxt");
                Invoke("ClearBuyTxt", 3);
            }
            else
            {
                gunBuyTxt.SetActive(true);
                gunBuyTxt.GetComponent<Text>().text = "NOT ENOUGH CASH";
                gunBuyTxt.GetComponent<Text>().color = Color.red;
                CancelInvoke("ClearBuyTxt");
                Invoke("ClearBuyTxt", 3);
            }
        }
        if (weaponIndex == 2)
        {
            if (PlayerPrefs.GetInt("totalCash") >= 5000)
            {
                PlayerPrefs.SetInt("MK-16-RIFLE", 1);
                PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") - 5000);
                gunBuyTxt.SetActive(true);
                gunBuyTxt.GetComponent<Text>().text = "PURCHASE SUCCESSFULL";
                gunBuyTxt.GetComponent<Text>().color = Color.green;
                CancelInvoke("ClearBuyTxt");
                Invoke("ClearBuyTxt", 3);
            }
            else
            {
                gunBuyTxt.SetActive(true);
                gunBuyTxt.GetComponent<Text>().text = "NOT ENOUGH CASH";
                gunBuyTxt.GetComponent<Text>().color = Color.red;
                CancelInvoke("ClearBuyTxt");
                Invoke("ClearBuyTxt", 3);
            }
        }
        if (weaponIndex == 3)
        {
            if (PlayerPrefs.GetInt("totalCash") >= 10000)
            {
                PlayerPrefs.SetInt("KSVK-SNIPER-RIFLE", 1);
                PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") - 10000);
                gunBuyTxt.SetActive(true);
                gunBuyTxt.GetComponent<Text>().text = "PURCHASE SUCCESSFULL";
                gunBuyTxt.GetComponent<Text>().color = Color.green;
                CancelInvoke("ClearBuyTxt");
                Invoke("ClearBuyTxt", 3);
            }
            else
            {
                gunBuyTxt.SetActive(true);
                gunBuyTxt.GetComponent<Text>().text = "NOT ENOUGH CASH";
                gunBuyTxt.GetComponent<Text>().color = Color.red;
                CancelInvoke("ClearBuyTxt");
                Invoke("ClearBuyTxt", 3);
            }
        }
        PlaySound.instance.PlayButtonSound();
    }
    /// <summary>
    /// Invoke and CancelInvoke refer to this method by its name as a string, so renaming it stops
    /// the message from being hidden on its timer.
    /// </summary>
    void ClearBuyTxt()
    {
        gunBuyTxt.SetActive(false);
        gunBuyTxt.GetComponent<Text>().text = string.Empty;
    }
}
