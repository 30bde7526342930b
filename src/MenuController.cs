/*
 * Runs the main menu: it moves the player between the menu, settings, control-selection,
 * level-select, store and quit screens, and it keeps control settings and ad calls in step with
 * PlayerPrefs. Start loads saved choices and sets up the first-run control mode. Update then
 * redraws cash, handles the Escape key through a fixed order of screen checks, and calls Controls
 * every frame so the gamepad widgets follow whether a joystick is connected. Level choice goes
 * from levelBtnClicked into the static selectedLevel field. playBtnClickedLevel checks that level
 * against owned weapons and either shows the recommendation dialog or calls playlevelnow, which
 * starts the loader. Ad calls run only while the "RemoveAds" pref is nonzero, and the remove-ads
 * purchase sets it to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MenuController : MonoBehaviour
{
    /// <summary>
    /// The level number counts from 1 and is shared statically. levelBtnClicked sets it and
    /// playlevelnow reads it. Start overwrites it with the saved "UnlockLevel" pref, which is 0
    /// when the pref was never written.
    /// </summary>
    public static int selectedLevel = 1;
    public GameObject menuCanvas;
    public GameObject levelCanvas;
    public GameObject quitDialog;
    public GameObject settingDialog;
    public GameObject loading_level;
    public GameObject storePanel;
    public GameObject storeCam;
    public GameObject storeModels;
    public GameObject recommendedWeaponDlg;
    public GameObject env;
    public GameObject gamepadstatusText;

    [HideInInspector]
    public GameObject remove_ad_btn;
    [HideInInspector]
    public Button[] levelBtns;
    [HideInInspector]
    public GameObject soundOn;
    [HideInInspector]
    public GameObject soundOff;
    [HideInInspector]
    public GameObject musicOn;
    [HideInInspector]
    public GameObject musicOff;
    public Text cashTxt;
    /// <summary>
    /// True while the recommended-weapon dialog is blocking play. The Escape handler reads it so
    /// that closing the dialog does not also leave the store in the same frame.
    /// </summary>
    bool isrecomendeddlg = false;

    //select control controls
    public GameObject selectControlDlg;
    public GameObject GamePadBtn;
    public GameObject GamePadBtnSlc;
    public GameObject GamePadBtnTick;
    public GameObject TouchPadBtnTick;
    public GameObject useAimAsGyroCheck;
    public GameObject useAimAsGyroUnCheck;
    public GameObject aimSensTxt, useGyroAsAimTxt;
    public GameObject sensSlider;
    public GameObject sliderBg;
    string[] namejoystick;
    bool gamepadbool;
    /// <summary>
    /// One shared colour whose alpha is rewritten before each use: 100/255 (about 0.39) for dimmed
    /// text, 255/255 = 1 for full opacity. Each assignment copies the struct, so earlier
    /// assignments keep their own alpha.
    /// </summary>
    Color clr;
    bool boolgamepadstatus;

    void Start ()
    {
        namejoystick = Input.GetJoystickNames();
        storeCam.SetActive(false);
        storeModels.SetActive(false);
        // Read before the UI setup below, so a level chosen in a previous visit is not kept; the
        // menu starts on the saved unlock level.
        selectedLevel = PlayerPrefs.GetInt("UnlockLevel");
        clr = aimSensTxt.GetComponent<Text>().color;
        sensSlider.GetComponent<Slider>().value = PlayerPrefs.GetFloat("sensvalue");

        // The two checks cover only 0 and 1. Any other stored value leaves the check icons and
        // slider as they are in the scene.
        if (PlayerPrefs.GetInt("useGyroAsAimGamePad") == 1)
        {
            useAimAsGyroCheck.SetActive(true);
            useAimAsGyroUnCheck.SetActive(false);
            clr.a = 100.0f / 255.0f;
            sensSlider.GetComponent<Slider>().interactable = false;
            sliderBg.GetComponent<Button>().interactable = false;
            aimSensTxt.GetComponent<Text>().color = clr;
        }
        if (PlayerPrefs.GetInt("useGyroAsAimGamePad") == 0)
        {
            useAimAsGyroCheck.SetActive(false);
            useAimAsGyroUnCheck.SetActive(true);
            clr.a = 255.0f / 255.0f;
            sensSlider.GetComponent<Slider>().interactable = true;
            sliderBg.GetComponent<Button>().interactable = true;
            aimSensTxt.GetComponent<Text>().color = clr;
        }

        // "frsttyminstall" is 0 only before its first write. On that first run the starting
        // control mode follows whether any joystick is reported: gamepad when one is, touch
        // otherwise. The flag is then set so this block does not run again.
        if (PlayerPrefs.GetInt("frsttyminstall") == 0)
        {
            if (Input.GetJoystickNames().Length > 0)
            {
                GamePadBtnTick.SetActive(true);
                TouchPadBtnTick.SetActive(false);
                PlayerPrefs.SetInt("GamePadActive", 1);
                PlayerPrefs.SetInt("touchControl", 0);
                PlayerPrefs.SetInt("useGyroAsAimGamePad", 0);
                PlayerPrefs.Save();
                gamepadstatusText.GetComponent<Text>().color = Color.green;
                gamepadstatusText.GetComponent<Text>().text = "Connected";
            }
            else
            {
                GamePadBtnTick.SetActive(false);
                TouchPadBtnTick.SetActive(true);
                PlayerPrefs.SetInt("GamePadActive", 0);
                PlayerPrefs.SetInt("touchControl", 1);
                gamepadstatusText.GetComponent<Text>().color = Color.red;
                gamepadstatusText.GetComponent<Text>().text = "Disconnected";
            }
            PlayerPrefs.SetInt("frsttyminstall", 1);
        }
        // Runs on every start, including the first. It redraws the ticks from the saved mode and
        // forces "touchControl" to 1 whenever the gamepad is not active.
        if (PlayerPrefs.GetInt("GamePadActive") == 1)
        {
            GamePadBtnTick.SetActive(true);
            TouchPadBtnTick.SetActive(false);
        }
        else
        {
            GamePadBtnTick.SetActive(false);
            TouchPadBtnTick.SetActive(true);
            PlayerPrefs.SetInt("touchControl", 1);
        }
        // Without a gyroscope both gyro-aim buttons are disabled, the label is dimmed and the pref
        // is forced to 0. This runs after the check icons were set above, so it changes the pref
        // but not which icon is showing.
        if (!SystemInfo.supportsGyroscope)
        {
            useAimAsGyroCheck.GetComponent<Button>().interactable = false;
            useAimAsGyroUnCheck.GetComponent<Button>().interactable = false;
            clr.a = 100.0f / 255.0f;
            useGyroAsAimTxt.GetComponent<Text>().color = clr;
            PlayerPrefs.SetInt("useGyroAsAimGamePad", 0);
        }
        // Invoke looks the method up by its name string, so renaming show_banner breaks this call
        // silently. The 1.5 s delay lets the menu finish setting up before the banner request.
        Invoke("show_banner", 1.5f);
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            remove_ad_btn.SetActive(false);
        }
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            AdsManager.Instance.hideLargeNativeAd();
        }
    }

    /// <summary>
    /// Shows the banner only when GameController.isAdshow is set, ads are still on ("RemoveAds"
    /// nonzero) and GamePlayBtnHandler.isReturnFromMenu is false.
    /// </summary>
    void show_banner()
    {
        if (!GameController.isAdshow)
                return;
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            if (GamePlayBtnHandler.isReturnFromMenu == false)
            {
                AdsManager.Instance.showBanner();
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Saves the slider value on every frame, so Start can restore the last sensitivity even if
        // no other save step runs.
        PlayerPrefs.SetFloat("sensvalue", sensSlider.GetComponent<Slider>().value);
        cashTxt.text = "$" + PlayerPrefs.GetInt("totalCash");
       
        // Keeps the lockUnlockLevels component running only while the level canvas is visible.
        if (levelCanvas.activeSelf == true)
        {
            levelCanvas.GetComponent<lockUnlockLevels>().enabled = true;
        }
        else 
        {
            levelCanvas.GetComponent<lockUnlockLevels>().enabled = false;
        }

        // Escape is resolved in a fixed order: an open quit dialog is closed first. Next comes the
        // weapon dialog over the store, then the level or store screen, control select, settings,
        // and finally the quit prompt from the bare menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (quitDialog.activeSelf == true) 
            {
               	noBtnClickedQuitDialog();
                if (PlayerPrefs.GetInt("RemoveAds") != 0)
                {
                    AdsManager.Instance.hideLargeNativeAd();
                }
            }
            else 
            {
                // backBtnRecommendedWeaponDlgescape closes the dialog but leaves isrecomendeddlg
                // true. In the same frame the check below therefore sees true and does not go back
                // to the menu. falserecommended clears the flag 0.1 s later, so the next Escape
                // press leaves the store.
                if (recommendedWeaponDlg.activeSelf == true && storePanel.activeSelf == true)
                {
                    backBtnRecommendedWeaponDlgescape();
                    Invoke("falserecommended", 0.1f);
                }
                
                if (levelCanvas.activeSelf == true || storePanel.activeSelf == true)
                {
                    if (isrecomendeddlg == false)
                    {
                        backBtnClickLevels();
                        show_banner();
                    }
                    
                }
                else if (selectControlDlg.activeSelf == true)
                {
                    selectCtrlBackBtnClick();
                }
                else if (settingDialog.activeSelf == true)
                {
                    crossBtnClickSettingDialog();
                }
                else
                {
                    // Opening the quit prompt pauses the background music; noBtnClickedQuitDialog
                    // resumes it through BgMusicCheck.
                    quitDialog.SetActive(true);
                    menuCanvas.SetActive(false);
                    PlaySound.PauseBgMusic();
                    if (PlayerPrefs.GetInt("RemoveAds") != 0)
                    {
                        AdsManager.Instance.showNativeAds("large");
                        AdsManager.Instance.QuitAD();
                    }
                }
            }
        }
        Controls();
    }
    /// <summary>
    /// Called every frame from Update, after the Escape handling. It picks one of three states. A
    /// joystick with a non-empty first name counts as connected. A joystick list whose first name
    /// is empty is treated as disconnected and switches the saved mode to touch. An empty list also
    /// counts as disconnected, but there GamePadActive is only cleared after the first-run setup
    /// has happened.
    /// </summary>
    void Controls()
    {
        if (Input.GetJoystickNames().Length > 0)
        {
            namejoystick = Input.GetJoystickNames();
            if (namejoystick[0] != string.Empty)
            {
                clr.a = 255.0f / 255.0f;
                gamepadstatusText.GetComponent<Text>().color = Color.green;
                gamepadstatusText.GetComponent<Text>().text = "Connected";
                // While a pad is connected, GamePadActive is derived from touchControl, so the
                // choice made with GamePadBtnClick or TouchPadBtnClick survives the per-frame
                // refresh.
                if (PlayerPrefs.GetInt("touchControl") == 0)
                {
                    PlayerPrefs.SetInt("GamePadActive", 1);
                }
                if (PlayerPrefs.GetInt("touchControl") == 1)
                {
                    PlayerPrefs.SetInt("GamePadActive", 0);
                }
                GamePadBtn.GetComponent<Button>().interactable = true;
                GamePadBtnSlc.GetComponent<Button>().interactable = true;
                // clr was set to full alpha just above, so the sensitivity text is first shown at
                // full opacity. The gyro branch below may dim it again.
                aimSensTxt.GetComponent<Text>().color = clr;
                useGyroAsAimTxt.GetComponent<Text>().color = clr;

                // The gyro-aim buttons are enabled only when a pad is connected and the device
                // reports a gyroscope.
                useAimAsGyroCheck.GetComponent<Button>().interactable = SystemInfo.supportsGyroscope;
                useAimAsGyroUnCheck.GetComponent<Button>().interactable = SystemInfo.supportsGyroscope;
                if (PlayerPrefs.GetInt("useGyroAsAimGamePad") == 0)
                {
                    clr.a = 255.0f / 255.0f;
                    sensSlider.GetComponent<Slider>().interactable = true;
                    sliderBg.GetComponent<Button>().interactable = true;
                    aimSensTxt.GetComponent<Text>().color = clr;
                }
                else if (PlayerPrefs.GetInt("useGyroAsAimGamePad") == 1)
                {
                    clr.a = 100.0f / 255.0f;
                    sensSlider.GetComponent<Slider>().interactable = false;
                    sliderBg.GetComponent<Button>().interactable = false;
                    aimSensTxt.GetComponent<Text>().color = clr;
                }
            }
            else
            {
                // Unlike the no-joystick branch below, this one also writes touchControl = 1. The
                // player's gamepad choice is therefore lost once this state is seen.
                clr.a = 100.0f / 255.0f;
                PlayerPrefs.SetInt("GamePadActive", 0);
                PlayerPrefs.SetInt("touchControl", 1);
                GamePadBtnTick.SetActive(false);
                TouchPadBtnTick.SetActive(true);
                GamePadBtn.GetComponent<Button>().interactable = false;
                GamePadBtnSlc.GetComponent<Button>().interactable = false;
                gamepadstatusText.GetComponent<Text>().color = Color.red;
                gamepadstatusText.GetComponent<Text>().text = "Disconnected";
                aimSensTxt.GetComponent<Text>().color = clr;
                useGyroAsAimTxt.GetComponent<Text>().color = clr;
                useAimAsGyroCheck.GetComponent<Button>().interactable = false;
                useAimAsGyroUnCheck.GetComponent<Button>().interactable = false;
                sensSlider.GetComponent<Slider>().interactable = false;
                sliderBg.GetComponent<Button>().interactable = false;
            }

        }
        else
        {
            clr.a = 100.0f / 255.0f;
            GamePadBtn.GetComponent<Button>().interactable = false;
            GamePadBtnSlc.GetComponent<Button>().interactable = false;
            // The GamePadActive write is skipped until the first-run block in Start has set
            // "frsttyminstall".
            if (PlayerPrefs.GetInt("frsttyminstall") != 0)
            {
                PlayerPrefs.SetInt("GamePadActive", 0);
            }
            gamepadstatusText.GetComponent<Text>().color = Color.red;
            gamepadstatusText.GetComponent<Text>().text = "Disconnected";
            useAimAsGyroCheck.GetComponent<Button>().interactable = false;
            useAimAsGyroUnCheck.GetComponent<Button>().interactable = false;
            sensSlider.GetComponent<Slider>().interactable = false;
            sliderBg.GetComponent<Button>().interactable = false;
            aimSensTxt.GetComponent<Text>().color = clr;
            useGyroAsAimTxt.GetComponent<Text>().color = clr;
            GamePadBtnTick.SetActive(false);
            TouchPadBtnTick.SetActive(true);
        }
    }
    /// <summary>
    /// Called by name through Invoke from the Escape handler, 0.1 s after the weapon dialog closes.
    /// </summary>
    void falserecommended()
    {
        isrecomendeddlg = false;
    }
    public void selectCtrlBackBtnClick()
    {
        selectControlDlg.SetActive(false);
        menuCanvas.SetActive(true);
        PlaySound.instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            AdsManager.Instance.showBanner();
        }
    }
    /// <summary>
    /// The tick icons change at once. Controls turns these two prefs into GamePadActive on each
    /// later frame while a pad stays connected.
    /// </summary>
    public void GamePadBtnClick()
    {
        GamePadBtnTick.SetActive(true);
        TouchPadBtnTick.SetActive(false);
        PlayerPrefs.SetInt("touchControl", 0);
        PlayerPrefs.SetInt("GamePadActive", 1);
    }
    public void TouchPadBtnClick()
    {
        TouchPadBtnTick.SetActive(true);
        GamePadBtnTick.SetActive(false);
        PlayerPrefs.SetInt("touchControl", 1);
        PlayerPrefs.SetInt("GamePadActive", 0);
    }
    /// <summary>
    /// Pressing the visible "checked" icon turns gyro aim off. The sensitivity slider then becomes
    /// usable again and the label returns to full alpha.
    /// </summary>
    public void UseAimAsGyroCheckBtn()
    {
        useAimAsGyroCheck.SetActive(false);
        useAimAsGyroUnCheck.SetActive(true);
        clr.a = 255.0f / 255.0f;
        sensSlider.GetComponent<Slider>().interactable = true;
        sliderBg.GetComponent<Button>().interactable = true;
        aimSensTxt.GetComponent<Text>().color = clr;
        PlayerPrefs.SetInt("useGyroAsAimGamePad", 0);
    }

    /// <summary>
    /// Turning gyro aim on dims the sensitivity label to alpha 100/255 and locks the slider, since
    /// sensitivity is not used in that mode.
    /// </summary>
    public void UseAimAsGyroUnCheckBtn()
    {
        useAimAsGyroCheck.SetActive(true);
        useAimAsGyroUnCheck.SetActive(false);
        clr.a = 100.0f / 255.0f;
        sensSlider.GetComponent<Slider>().interactable = false;
        sliderBg.GetComponent<Button>().interactable = false;
        aimSensTxt.GetComponent<Text>().color = clr;
        PlayerPrefs.SetInt("useGyroAsAimGamePad", 1);
    }
    
    /// <summary>
    /// Shares the game's store page through SocialNetworks.ShareURL.
    /// </summary>
    public void shareBtnClicked()
    {
        PlaySound.instance.PlayButtonSound();
        SocialNetworks.ShareURL("Forest Crow Hunting","https://play.google.com/store/apps/details?id=com.examplegames.forest.crow.hunting");
        
    }

    public void moreBtnClicked()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
        PlaySound.instance.PlayButtonSound();
    }
    /// <summary>
    /// The sound and music icons are synced from MyAudioSettings before the dialog opens, so the
    /// icons match the current settings.
    /// </summary>
    public void settingBtnClicked()
    {
        sound_MusicSet();
        settingDialog.SetActive(true);
        menuCanvas.SetActive(false);
        PlaySound.instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            AdsManager.Instance.showNativeAds("large");
        }
    }

    /// <summary>
    /// Play on the main menu leads to control selection first. OKBtnClickedSelectControl then opens
    /// the level list.
    /// </summary>
    public void playBtnClickedMenu()
    {
        selectControlDlg.SetActive(true);
        menuCanvas.SetActive(false);
        PlaySound.instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            AdsManager.Instance.hideBanner();
        }
    }

    public void OKBtnClickedSelectControl()
    {
        levelCanvas.SetActive(true);
        selectControlDlg.SetActive(false);
        PlaySound.instance.PlayButtonSound();
    }
    /// <summary>
    /// Also used as the back path out of the store. It brings back env and hides the store camera
    /// and models that playBtnClickStore turned on.
    /// </summary>
    public void backBtnClickLevels()
    {
        menuCanvas.SetActive(true);
        levelCanvas.SetActive(false);
        PlaySound.instance.PlayButtonSound();
        env.SetActive(true);
        storePanel.SetActive(false);
        storeCam.SetActive(false);
        storeModels.SetActive(false);
        show_banner();
    }
    public void yesBtnClickedQuitDialog()
    {
		Application.Quit();
        PlaySound.instance.PlayButtonSound();
    }
    public void noBtnClickedQuitDialog()
    {
        quitDialog.SetActive(false);
        menuCanvas.SetActive(true);
        PlaySound.BgMusicCheck();
        PlaySound.instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            AdsManager.Instance.hideLargeNativeAd();
        }      
    }

    /// <summary>
    /// Swaps the 3D environment for the store camera and models. It also resets the weapon dialog
    /// so the store always opens without it.
    /// </summary>
    public void playBtnClickStore()
    {
        storePanel.SetActive(true);
        storeCam.SetActive(true);
        levelCanvas.SetActive(false);
        env.SetActive(false);
        storeModels.SetActive(true);

        recommendedWeaponDlg.SetActive(false);
        isrecomendeddlg = false;
        PlaySound.instance.PlayButtonSound();
    }
    public void backBtnRecommendedWeaponDlg()
    {
        recommendedWeaponDlg.SetActive(false);
        storeModels.SetActive(true);
        isrecomendeddlg = false;
        PlaySound.instance.PlayButtonSound();
    }
    public void backBtnRecommendedWeaponDlgescape()
    {
        recommendedWeaponDlg.SetActive(false);
        storeModels.SetActive(true);
    }
    /// <summary>
    /// A second press while the recommendation dialog is shown starts the level anyway. Otherwise
    /// levels 4 and up with weaponNumber 0 always get the dialog, so 0 never reaches the per-range
    /// checks below. For example, level 9 with KSVK owned and weaponNumber 1 shows the dialog.
    /// Level 9 without KSVK but with MK-16 owned and weaponNumber 2 plays. Levels below 4 always
    /// play.
    /// </summary>
    public void playBtnClickedLevel()
    {
     
            if (recommendedWeaponDlg.activeInHierarchy == true)
            {
                playlevelnow();
            }
            else if (selectedLevel >= 4 && ShopController.weaponNumber == 0)
            {
                recommendedWeaponDlg.SetActive(true);
                storeModels.SetActive(false);
                isrecomendeddlg = true;
            }
            else
            {
                if (selectedLevel >= 4 && selectedLevel <= 7)
                {
                    // Levels 4 to 7 play when MK-16 or KSVK is owned. Failing that, they play when
                    // SMK-XS38 is owned. Only with none of the three owned does the dialog appear.
                    if (PlayerPrefs.GetInt("MK-16-RIFLE") == 1 || PlayerPrefs.GetInt("KSVK-SNIPER-RIFLE") == 1)
                    {
                        playlevelnow();
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("SMK-XS38") != 1)
                        {
                            recommendedWeaponDlg.SetActive(true);
                            isrecomendeddlg = true;
                            storeModels.SetActive(false);
                        }
                        else
                        {
                            playlevelnow();
                        }
                    }
                }
                else if (selectedLevel >= 8 && selectedLevel <= 9)
                {
                    // Levels 8 and 9 with KSVK owned require weaponNumber 2 or 3. Without KSVK
                    // they require MK-16 owned and weaponNumber other than 1.
                    if (PlayerPrefs.GetInt("KSVK-SNIPER-RIFLE") == 1)
                    {
                        if (ShopController.weaponNumber == 3 || ShopController.weaponNumber == 2)
                        {
                            playlevelnow();
                        }
                        else
                        {
                            recommendedWeaponDlg.SetActive(true);
                            isrecomendeddlg = true;
                            storeModels.SetActive(false);
                        }
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("MK-16-RIFLE") != 1)
                        {
                            recommendedWeaponDlg.SetActive(true);
                            isrecomendeddlg = true;
                            storeModels.SetActive(false);
                        }
                        else
                        {
                            if (ShopController.weaponNumber == 1)
                            {
                                recommendedWeaponDlg.SetActive(true);
                                isrecomendeddlg = true;
                                storeModels.SetActive(false);
                            }
                            else
                            {
                                playlevelnow();
                            }
                        }
                    }
                }
                else if (selectedLevel >= 10)
                {
                    // Levels 10 and up require KSVK owned and a weaponNumber other than 0, 1 or 2.
                    // For example, weaponNumber 3 plays.
                    if (PlayerPrefs.GetInt("KSVK-SNIPER-RIFLE") != 1)
                    {
                        recommendedWeaponDlg.SetActive(true);
                        isrecomendeddlg = true;
                        storeModels.SetActive(false);
                    }
                    else
                    {
                        if (ShopController.weaponNumber == 1 || ShopController.weaponNumber == 2 || ShopController.weaponNumber == 0)
                        {
                            recommendedWeaponDlg.SetActive(true);
                            isrecomendeddlg = true;
                            storeModels.SetActive(false);
                        }
                        else
                        {
                            playlevelnow();
                        }
                    }
                }
                else
                {
                    playlevelnow();
                }
            }
        PlaySound.instance.PlayButtonSound();
    }
    /// <summary>
    /// Closes the store and dialog, and clears isReturnFromMenu so show_banner is allowed again
    /// later. It starts the loader only when staticGameValue.UnlockLevel is at least selectedLevel.
    /// A locked level loads nothing, but the button sound and the interstitial still run.
    /// </summary>
    void playlevelnow()
    {
        storeModels.SetActive(false);
        storePanel.SetActive(false);
        storeCam.SetActive(false);
        recommendedWeaponDlg.SetActive(false);
        isrecomendeddlg = false;
        GamePlayBtnHandler.isReturnFromMenu = false;
        if (staticGameValue.UnlockLevel >= selectedLevel)
        {
            if (loading_level == null)
            {
                // A missing loader returns here, so the button sound and interstitial below are
                // skipped as well.
                return;
            }
            loading_level.SetActive(true);
            // The broadcast carries the selected level number, and every receiver under
            // loading_level gets it. Levels 1 to 10 each have a branch. A level above 10 turns the
            // loader on but sends no message.
            if (selectedLevel == 1)
            {
                loading_level.BroadcastMessage("pass_loading_level", 1, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 2)
            {
                loading_level.BroadcastMessage("pass_loading_level", 2, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 3)
            {
                loading_level.BroadcastMessage("pass_loading_level", 3, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 4)
            {
                loading_level.BroadcastMessage("pass_loading_level", 4, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 5)
            {
                loading_level.BroadcastMessage("pass_loading_level", 5, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 6)
            {
                loading_level.BroadcastMessage("pass_loading_level", 6, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 7)
            {
                loading_level.BroadcastMessage("pass_loading_level", 7, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 8)
            {
                loading_level.BroadcastMessage("pass_loading_level", 8, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 9)
            {
                loading_level.BroadcastMessage("pass_loading_level", 9, SendMessageOptions.DontRequireReceiver);
            }
            else if (selectedLevel == 10)
            {
                loading_level.BroadcastMessage("pass_loading_level", 10, SendMessageOptions.DontRequireReceiver);
            }
        }
        PlaySound.instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            AdsManager.Instance.ShowInterstitail();
        }
    }

    /// <summary>
    /// Closes settings and drops the large native ad that settingBtnClicked showed.
    /// </summary>
    public void crossBtnClickSettingDialog()
    {
        settingDialog.SetActive(false);
        menuCanvas.SetActive(true);
        PlaySound.instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            AdsManager.Instance.hideLargeNativeAd();
        }
    }

    public void soundToggleBtnClicked()
    {
        // The toggle saves the new state and returns it; 1 means sound effects are on, so the
        // matching icon is shown.
        if (MyAudioSettings.ToggleSaveSoundEffectsSettings() == 1)
        {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
        PlaySound.instance.PlayButtonSound();
    }
    
    public void musicToggleBtnClicked()
    {
        // BgMusicCheck runs after the toggle so background playback follows the newly saved
        // setting.
        if (MyAudioSettings.ToggleSaveBackgroundSoundSettings() == 1)
        {
            musicOn.SetActive(true);
            musicOff.SetActive(false);
        }
        else
        {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }
        PlaySound.instance.PlayButtonSound();
        PlaySound.BgMusicCheck();
    }

    public void fbBtnClicked()
    {
        PlaySound.instance.PlayButtonSound();
        
        Application.OpenURL("https://www.facebook.com/examplegames");
    }

    /// <summary>
    /// The purchase starts only while ads are on ("RemoveAds" nonzero). On success the callback
    /// sets the pref to 0 and saves it at once. It also clears GameController.isAdshow and hides
    /// the button and the banner. Every other ad call in this class checks for a nonzero value, so
    /// they all stop.
    /// </summary>
    public void removeAdsBtnClick(string productId)
    {
        PlaySound.instance.PlayButtonSound();

        if (PlayerPrefs.GetInt("RemoveAds") != 0)
        {
            Store.Instance.Purchase(productId, delegate
            {
                PlayerPrefs.SetInt("RemoveAds", 0);
                PlayerPrefs.Save();
                GameController.isAdshow = false;
                remove_ad_btn.SetActive(false);
                AdsManager.Instance.hideBanner();
            });
        }
    }

    /// <summary>
    /// Reads the current audio flags without changing them; 1 means on. It only chooses which icon
    /// of each pair is visible.
    /// </summary>
    private void sound_MusicSet()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
        if (MyAudioSettings.background == 1)
        {
            musicOn.SetActive(true);
            musicOff.SetActive(false);
        }
        else
        {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }
    }

    /// <summary>
    /// btn counts from 1. For example, btn 3 gives index 2 full alpha, the others alpha 0.5, and
    /// sets selectedLevel to 3. A btn outside 1 to levelBtns.Length leaves every button at 0.5 and
    /// selectedLevel unchanged. Only alpha is replaced; each button's RGB is kept.
    /// </summary>
    public void levelBtnClicked(int btn)
    {
        for (int i = 0; i < levelBtns.Length; i++)
        {
            if (i == btn - 1)
            {
                levelBtns[i].image.color = new Color(levelBtns[i].image.color.r, levelBtns[i].image.color.g, levelBtns[i].image.color.b, 1f);
                selectedLevel = btn;
            }
            else
            {
                levelBtns[i].image.color = new Color(levelBtns[i].image.color.r, levelBtns[i].image.color.g, levelBtns[i].image.color.b, 0.5f);
            }
        }
        PlaySound.instance.PlayButtonSound();
    }
    
    /// <summary>
    /// Children 3 and 4 of the level canvas are used as two pages, and this flips which one is
    /// active. prevlevelsbtnclick runs the same flip, so with two pages either button moves to the
    /// other page.
    /// </summary>
    public void nextlevelsbtnclick() 
    {
        if (levelCanvas.transform.GetChild(3).gameObject.activeInHierarchy == false)
        {
            levelCanvas.transform.GetChild(3).gameObject.SetActive(true);
            levelCanvas.transform.GetChild(4).gameObject.SetActive(false);
        }
        else 
        {
            levelCanvas.transform.GetChild(4).gameObject.SetActive(true);
            levelCanvas.transform.GetChild(3).gameObject.SetActive(false);
        }
        PlaySound.instance.PlayButtonSound();
    }

    /// <summary>
    /// Uses the same child indices as nextlevelsbtnclick. Reordering the level canvas children
    /// changes which objects both methods switch.
    /// </summary>
    public void prevlevelsbtnclick() 
    {
        if (levelCanvas.transform.GetChild(3).gameObject.activeInHierarchy == false)
        {
            levelCanvas.transform.GetChild(3).gameObject.SetActive(true);
            levelCanvas.transform.GetChild(4).gameObject.SetActive(false);
        }
        else 
        {
            levelCanvas.transform.GetChild(4).gameObject.SetActive(true);
            levelCanvas.transform.GetChild(3).gameObject.SetActive(false);
        }
        PlaySound.instance.PlayButtonSound();
    }
}
