/*
 * Drives the in-level HUD and its end-of-level panels: a countdown timer, pause, fail and complete
 * screens, button handlers and ad calls. Update ticks the timer until DummyTarget's death count
 * equals its target total, then schedules the complete screen once; running out of time shows the
 * fail screen once. The static flags isPause, isFail, isComplete and isCompleteLast mark which
 * panel is up; while any is set, Update keeps swapping that panel's banner sprite, and otherwise
 * it holds Time.timeScale at 1. Each panel freezes the game by zeroing timeScale 0.2 s after
 * opening, and the complete screen counts a cash figure up frame by frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using UnityEngine.Advertisements;
/// <summary>
/// The active component is exposed through the static instance field, which Start assigns.
/// </summary>
public class GamePlayBtnHandler : MonoBehaviour
{

    public GameObject gamePlayPanel;
    public GameObject pausePanel;
    public GameObject failPanel;
    public GameObject completePanel;
    public GameObject completePanelLast;

   
    [HideInInspector]
    public Button pauseBanner;
    [HideInInspector]
    public Button failBanner;
    [HideInInspector]
    public Button completeBanner;
    [HideInInspector]
    public Button completeBannerLast;
    [HideInInspector]
    public Sprite banner1;
    [HideInInspector]
    public Sprite banner2;
    /// <summary>
    /// Static flags keep their values across scene loads, so Start clears them each time the level
    /// opens.
    /// </summary>
    public static bool isPause = false;
    public static bool isFail = false;
    public static bool isComplete = false;
    public static bool isCompleteLast = false;
    public static bool isNextLevelBtnClicked = false;
    public static GamePlayBtnHandler instance;
    [HideInInspector]
    public Text timeText;
    /// <summary>
    /// Remaining level time in seconds; this class never assigns it and only counts it down in
    /// TimeManager.
    /// </summary>
    public static float TotalTimeGiven;
    /// <summary>
    /// Latch so that missionFail runs once per timeout; the resume, menu and restart handlers set
    /// it back to true.
    /// </summary>
    bool showAd_once = true;

    private int secondsLeft;
    private string timeshow;
    /// <summary>
    /// Set once the blink InvokeRepeating has started, so it is started only once until colorChange
    /// cancels it.
    /// </summary>
    private bool timeLow = false;
    /// <summary>
    /// Latch so the win branch in Update schedules missionComplete and unlocks a level only once.
    /// </summary>
    bool isComp = false;
	/// <summary>
	/// Real-time stamp of the last banner sprite swap; real time keeps advancing while the panels
	/// run at timeScale 0.
	/// </summary>
	private float tempTimeForBanner;
	/// <summary>
	/// Count-up state: while iscompleted is true, countercomplete climbs by countercompleteamount
	/// each frame toward targetCounterValue.
	/// </summary>
	private int countercomplete;
	private int targetCounterValue;
	private int countercompleteamount = 5;
	private bool iscompleted = false;

	public static bool isReturnFromMenu;

	public Text missionScoretxt;
	/// <summary>
	/// Resets the counters and static flags, claims the instance slot, restores normal time and
	/// hides the ads.
	/// </summary>
	void Start()
	{
		countercomplete = 0;
		iscompleted = false;
		isNextLevelBtnClicked = isFail = isCompleteLast = isComplete = isPause = false;
		isRectWork = true;
		instance = this;


        showAd_once = true;

        Time.timeScale = 1f;
        hide_admob_int();
        hide_banner();
        hide_mediation();
    }

    void Update()
	{
		// Update still runs every frame at timeScale 0, so the count-up animates behind a frozen
		// game. Example: level 3 sets the target to 800 with a step of 20 and reaches exactly 800
		// after 40 frames, since each target is a multiple of its step.
		if(iscompleted)
		{
		if (countercomplete< targetCounterValue) {
			countercomplete = countercomplete + countercompleteamount;
				
}
			missionScoretxt.text = "$" + countercomplete.ToString ();
		}
		
        // Escape toggles pause, but it is ignored while a fail or complete panel is showing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            if (pausePanel.activeSelf)
            {
                resumeBtnClicked();
                hide_banner();
            }
            else if (!failPanel.activeSelf && !completePanel.activeSelf && !completePanelLast.activeSelf)
            {
                pauseBtnClicked();
               
            }
        }


        // Targets remain, so the timer keeps running and the win latch stays open.
        if (DummyTarget.noOfDeath != DummyTarget.TotalNoOfCrow)
        {
            TimeManager();
            isComp = false;
        }
        else
        {
          
            if (!isComp)
            {
                isComp = true;
                // The complete screen appears 3 s later; the unlock below happens at once.
                Invoke("missionComplete", 3);
                // Advances progress only when the highest unlocked level was just cleared, and
                // never past level 10; the new value is saved to PlayerPrefs.
                if (staticGameValue.UnlockLevel == MenuController.selectedLevel && MenuController.selectedLevel != 10)
				{
					
					staticGameValue.UnlockLevel++;
					PlayerPrefs.SetInt("UnlockLevel", staticGameValue.UnlockLevel);
				}
            }


           
           
        }
       
        // Starting the coroutine each frame is what drives the banner blink. With no panel flag
        // set, timeScale is forced back to 1.
        if (isPause || isComplete|| isFail || isCompleteLast)
        {
            StartCoroutine("bannerChange");
           
        }
        else
        {
            Time.timeScale = 1f;
        }


    }


    /// <summary>
    /// Subtracts frame time while TotalTimeGiven is not negative and writes the time as MM:SS.
    /// Example: 75.6 gives secondsLeft 75, min 1 and sec 15, shown as 01:15.
    /// </summary>
    void TimeManager()
    {
        if (TotalTimeGiven >= 0)
        {
            TotalTimeGiven -= Time.deltaTime;
            secondsLeft = (int)(TotalTimeGiven);
            // Below 12 seconds the text starts blinking through colorChange, once per second.
            if (TotalTimeGiven < 12)
            {
                if (!timeLow)
                {
                    InvokeRepeating("colorChange", 0f, 1f);
                    timeLow = true;
                }
            }
            else
            {
                timeText.color = Color.white;
            }
        }
        int sec = (int)(TotalTimeGiven % 60 == 60 ? 0 : TotalTimeGiven % 60);
        int min = secondsLeft / 60;
        timeshow = string.Format("{0:00}:{1:00}", min, sec);
        timeText.text = "" + timeshow;
        // This branch repeats every frame after the timeout, so showAd_once keeps the fail call to
        // one.
        if (TotalTimeGiven < .01)
        {
            print("TotalTimeGiven<0.01");
            if (showAd_once == true)
            {
                print("showAd_once");
                showAd_once = false;
                missionFail();
            }
        }
    }

    /// <summary>
    /// Runs every second by InvokeRepeating. It alternates white and red while targets remain and
    /// time is under 12; otherwise it cancels itself and clears timeLow, so the blink can start
    /// again.
    /// </summary>
    void colorChange()
    {
        if (DummyTarget.noOfDeath != DummyTarget.TotalNoOfCrow && TotalTimeGiven < 12)
        {
            if (timeText.color == Color.white)
            {
                timeText.color = Color.red;
            }
            else
            {
                timeText.color = Color.white;
            }
        }
        else
        {
            if (IsInvoking("colorChange"))
            {
                CancelInvoke("colorChange");
                timeLow = false;
            }
        }
    }

    /// <summary>
    /// Undoes pauseBtnClicked: shows the HUD, clears the pause flag, restores music and time, and
    /// hides the ads.
    /// </summary>
    public void resumeBtnClicked()
    {
        gamePlayPanel.SetActive(true);
        pausePanel.SetActive(false);
        isPause = false;
        isRectWork = true;
        showAd_once = true;
        PlaySound.BgMusicCheck();
        Time.timeScale = 1f;
        hide_banner();
        hide_mediation();

    }

    /// <summary>
    /// The pause flag is set at once, but timeScale drops to 0 only 0.2 s later, through a
    /// scaled-time Invoke.
    /// </summary>
    public void pauseBtnClicked()
    {
        pausePanel.SetActive(true);
        gamePlayPanel.SetActive(false);
        isPause = true;
        isRectWork = false;
        PlaySound.PauseBgMusic();
        Invoke("timescale_zero", 0.2f);
     // Ad calls here and in the other handlers run only when the RemoveAds preference is nonzero.
     if (PlayerPrefs.GetInt ("RemoveAds") != 0) {
			show_banner ();
			AdsManager.Instance.PauseAD ();
			StartCoroutine ("ad_delay");
		}
    }

    void timescale_zero()
    {
        Time.timeScale = 0;
    }

    void timescale_1()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Sets isReturnFromMenu before handing off to GameController.loading_menu.
    /// </summary>
    public void pause_toMenu()
    {
		isReturnFromMenu = true;
        Invoke("timescale_1", 0.3f);

        showAd_once = true;
		GameController.instance.loading_menu();
		
		if (PlayerPrefs.GetInt ("RemoveAds") != 0) {
			hide_mediation ();
			hide_banner ();
		}
    }

    /// <summary>
    /// Zeroing the counter fields stops the complete-screen count-up before leaving.
    /// </summary>
    public void menuBtnClicked()
    {
		isReturnFromMenu = true;

		iscompleted = false;
		countercomplete = 0;
		targetCounterValue = 0;
		countercompleteamount = 0;
        Time.timeScale = 1;
        showAd_once = true;
      
		GameController.instance.MenuWindow();

		if (PlayerPrefs.GetInt ("RemoveAds") != 0) {
			hide_mediation ();
			hide_banner ();
		}
    }

    /// <summary>
    /// Reloads the current level through the matching GameController.Level_N call. A selectedLevel
    /// outside 1 to 10 loads nothing, but the ads are still hidden.
    /// </summary>
    public void restartBtnClicked()
    {
		
		iscompleted = false;
		countercomplete = 0;
		targetCounterValue = 0;
		countercompleteamount = 0;
        showAd_once = true;
        Time.timeScale = 1f;

        if (MenuController.selectedLevel == 1)
        {
            GameController.instance.Level_1();
        }
        else if (MenuController.selectedLevel == 2)
        {
            GameController.instance.Level_2();
        }
        else if (MenuController.selectedLevel == 3)
        {
            GameController.instance.Level_3();
        }
        else if (MenuController.selectedLevel == 4)
        {
            GameController.instance.Level_4();
        }
        else if (MenuController.selectedLevel == 5)
        {
            GameController.instance.Level_5();
        }
        else if (MenuController.selectedLevel == 6)
        {
            GameController.instance.Level_6();
        }
        else if (MenuController.selectedLevel == 7)
        {
            GameController.instance.Level_7();
        }
        else if (MenuController.selectedLevel == 8)
        {
            GameController.instance.Level_8();
        }

        else if (MenuController.selectedLevel == 9)
        {
            GameController.instance.Level_9();
        }

        else if (MenuController.selectedLevel == 10)
        {
            GameController.instance.Level_10();
        }

        hide_mediation();
        hide_banner();
        hide_admob_int();
    }

    public void fbBtnClicked()
    {
        Application.OpenURL("https://www.facebook.com/examplegamestudio");
    }

    /// <summary>
    /// Moves selectedLevel up by one and opens the level window with isNextLevelBtnClicked set.
    /// </summary>
    public void nextBtnClickedlevelComplete()
    {
		
		iscompleted = false;
		countercomplete = 0;
		targetCounterValue = 0;
		countercompleteamount = 0;
        Time.timeScale = 1;
        Invoke("timescale_1", 0.3f);
        MenuController.selectedLevel = MenuController.selectedLevel + 1;
        isNextLevelBtnClicked = true;
        GameController.instance.LevelWindow();

		
		
		hide_mediation();
        hide_banner();
        hide_admob_int();
    }

    /// <summary>
    /// True during play; each method that opens a panel sets it false, and resume sets it true
    /// again.
    /// </summary>
    public static bool isRectWork = true;
    /// <summary>
    /// Called from TimeManager on timeout. It shows the fail panel, pauses the music, may show ads,
    /// then freezes time 0.2 s later.
    /// </summary>
    public void missionFail()
    {
        failPanel.SetActive(true);
        gamePlayPanel.SetActive(false);
        isRectWork = false;
        isFail = true;
        PlaySound.PauseBgMusic();
		if (PlayerPrefs.GetInt ("RemoveAds") != 0) {
			show_banner ();
			AdsManager.Instance.LevelFailAd ();
		}

		Invoke("timescale_zero", 0.2f);

    }

	/// <summary>
	/// Runs 3 s after the last target falls. Level 10 uses its own panel and shows no ads; other
	/// levels use completePanel.
	/// </summary>
	public void missionComplete()
	{
		missionScoretxt.text = "";
		// Scheduled at 0.1 s, before the 0.2 s timescale_zero below, so this scaled-time Invoke
		// fires while time still runs.
		Invoke("completedTextCounter", 0.1f);

		if (MenuController.selectedLevel != 10) {
			completePanel.SetActive (true);
			isComplete = true;

			if (PlayerPrefs.GetInt ("RemoveAds") != 0) {
				show_banner ();
				AdsManager.Instance.LevelCompleteAD ();
			}
		} else {
			completePanelLast.SetActive (true);
			isCompleteLast = true;
		}
		gamePlayPanel.SetActive (false);
		isRectWork = false;
		PlaySound.PauseBgMusic ();

		Invoke ("timescale_zero", 0.2f);
	}

	/// <summary>
	/// Picks the target and step for each level and starts the count-up. It adds the full target to
	/// the saved totalCash at once, so the saved value does not wait for the animation.
	/// </summary>
	void completedTextCounter()
	{
		iscompleted = true;
		if (MenuController.selectedLevel == 1) {
			targetCounterValue = 200;
			countercompleteamount = 5;

}
		else if (MenuController.selectedLevel == 2)
		{
			targetCounterValue = 400;
			countercompleteamount = 10;

		}
		else if(MenuController.selectedLevel == 3)
		{
			targetCounterValue = 800;
			countercompleteamount = 20;

		}
		else if(MenuController.selectedLevel == 4)
		{
			targetCounterValue = 1000;
			countercompleteamount = 25;

		}
		else if(MenuController.selectedLevel == 5)
		{
			targetCounterValue = 1400;
			countercompleteamount = 35;

		}
		else if(MenuController.selectedLevel == 6)
		{
			targetCounterValue = 1600;
			countercompleteamount = 40;

		}
		else if(MenuController.selectedLevel == 7)
		{
			targetCounterValue = 2000;
			countercompleteamount = 50;

		}
		else if(MenuController.selectedLevel == 8)
		{
			targetCounterValue = 2200;
			countercompleteamount = 55;

		}
		else if(MenuController.selectedLevel == 9)
		{
			targetCounterValue = 2400;
			countercompleteamount = 60;

		}
		else if(MenuController.selectedLevel == 10)
		{
			targetCounterValue = 3000;
			countercompleteamount = 75;

		}


		PlayerPrefs.SetInt ("totalCash", PlayerPrefs.GetInt ("totalCash") + targetCounterValue);
	}

    /// <summary>
    /// Ten zero-second waits push the call several frames later.
    /// </summary>
    IEnumerator ad_delay_admob()
    {
        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(0.0f);
        }
		show_admob_int ();
    }

	/// <summary>
	/// Same delay pattern as ad_delay_admob, ending in show_mediation.
	/// </summary>
	IEnumerator ad_delay()
	{
		for (int i = 0; i < 10; i++) {
			yield return new WaitForSeconds (0.0f);
		}
		show_mediation ();
	}
    /// <summary>
    /// Shows the banner and the large native ad only when GameController.isAdshow is true.
    /// </summary>
    void show_banner()
    {
		if (!GameController.isAdshow)
        {
            return;
        }
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.showNativeAds ("large");

    }

    void show_bannermenu()
    {
		if (!GameController.isAdshow)
        {
            return;
        }
		AdsManager.Instance.showBanner();

    }
	void show_mediation()
	{
		if (!GameController.isAdshow)
		{
			return;
		}
	}
	void showing_unity()
	{
		if (!GameController.isAdshow)
		{
			return;
		}

	}
    void show_admob_int()
    {
		if (!GameController.isAdshow)
        {
            return;
        }

    }
    void hide_admob_int()
    {

    }
    /// <summary>
    /// Hides both ad types with no isAdshow check, unlike the show methods.
    /// </summary>
    void hide_banner()
    {
        AdsManager.Instance.hideBanner();
		AdsManager.Instance.hideLargeNativeAd ();
    }
    void hide_mediation()
    {
    }

    /// <summary>
    /// The body runs synchronously when started, then yields one frame. Only the first set flag, in
    /// the order pause, fail, complete, last complete, is served. The second check cannot undo the
    /// first swap in the same call, because the timestamp was just reset, so the sprite flips at
    /// most once per real second.
    /// </summary>
    IEnumerator bannerChange()
    {
        if (isPause == true)
        {
            if (pauseBanner.image.sprite == banner1)
            {
                if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
                {
                    pauseBanner.image.sprite = banner2;
                    tempTimeForBanner = Time.realtimeSinceStartup;
                }
            }

            if (pauseBanner.image.sprite == banner2)
            {
                if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
                {
                    pauseBanner.image.sprite = banner1;
                    tempTimeForBanner = Time.realtimeSinceStartup;
                }
            }

        }

        else if (isFail == true)
        {
            if (failBanner.image.sprite == banner1)
            {
                if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
                {
                    failBanner.image.sprite = banner2;
                    tempTimeForBanner = Time.realtimeSinceStartup;
                }
            }

            if (failBanner.image.sprite == banner2)
            {
                if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
                {
                    failBanner.image.sprite = banner1;
                    tempTimeForBanner = Time.realtimeSinceStartup;
                }
            }

        }
        else if (isComplete == true)
        {
            
            if (completeBanner.image.sprite == banner1)
            {
                if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
                {
                    completeBanner.image.sprite = banner2;
                    tempTimeForBanner = Time.realtimeSinceStartup;
                }
            }

            if (completeBanner.image.sprite == banner2)
            {
                if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
                {
                    completeBanner.image.sprite = banner1;
                    tempTimeForBanner = Time.realtimeSinceStartup;
                }
            }

		}else if (isCompleteLast == true)
		{
      
			if (completeBannerLast.image.sprite == banner1)
			{
				if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
				{
					completeBannerLast.image.sprite = banner2;
					tempTimeForBanner = Time.realtimeSinceStartup;
				}
			}

			if (completeBannerLast.image.sprite == banner2)
			{
				if ((tempTimeForBanner + 1) <= Time.realtimeSinceStartup)
				{
					completeBannerLast.image.sprite = banner1;
					tempTimeForBanner = Time.realtimeSinceStartup;
				}
			}

		}
        yield return new WaitForSeconds(0);
    }

}
