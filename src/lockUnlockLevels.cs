/*
 * Shows which levels are unlocked on the level-select screen and draws the selected level's button
 * at half alpha. OnEnable reads the stored UnlockLevel into the shared
 * MenuController.selectedLevel and sets each lock sprite. Update then redraws every button each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class lockUnlockLevels : MonoBehaviour 
{
	public	Button[]		buttons;
	public	GameObject[]	lockSprite;
	public	GameObject[]	unlockSprite;

	int	index;

	void	OnEnable()
	{

		// The stored value must be from 1 to buttons.Length, because it indexes buttons at that
		// value minus one.
		MenuController.selectedLevel = PlayerPrefs.GetInt("UnlockLevel");
		buttons[MenuController.selectedLevel-1].image.color = new Color(buttons[MenuController.selectedLevel-1].image.color.r,buttons[MenuController.selectedLevel-1].image.color.g,buttons[MenuController.selectedLevel-1].image.color.b, 0.5f);

		for(int i=0; i<buttons.Length; i++)
		{
			if(PlayerPrefs.GetInt("UnlockLevel") > i)
			{
				if(i != 0)
				{
					lockSprite[i].SetActive(false);
				}

				if(i == 0)
				{
					index = i;
				}
				else if(MenuController.selectedLevel > i)
				{
					lockSprite[i].GetComponent<Image>().color = new Color(buttons[i].image.color.r,buttons[i].image.color.g,buttons[i].image.color.b, 1);
					index = i;
				}
			}
			else
			{
				lockSprite[i].SetActive(true);
			}
		}
		// With UnlockLevel 3, levels 0 to 2 pass both checks, so index ends at 2 and selectedLevel
		// is set back to 3.
		MenuController.selectedLevel = index+1;
	}

	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update () 
	{
		for(int i=0; i<buttons.Length; i++)
		{
			if(i == MenuController.selectedLevel-1)
			{
				buttons[i].image.color = new Color(buttons[i].image.color.r,buttons[i].image.color.g,buttons[i].image.color.b, 0.5f);
			}
			else
			{
				buttons[i].GetComponent<Image>().color = new Color(buttons[i].image.color.r,buttons[i].image.color.g,buttons[i].image.color.b, 1);
			}
		}
	}
}
