/*
 * Plays the registered scene list along the player's paths: splash, menu, settings, control
 * choice, level select, store, levels, results, sounds and ad removal. Tests reach the UI by
 * object name, invoke Buttons' onClick, tap or touch at screen points, and move time forward with
 * Host.Step and Host.Wait. Ads are checked only through the log lines they write, built from the
 * Banner, LargeNative and Interstitial prefixes. PaidStore is put into Store.Instance whenever a
 * purchase must succeed.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Purchase calls its callback at once, so the remove-ads purchase completes, whereas the default
/// Store logs "not paid".
/// </summary>
class PaidStore : Store
{
	public override void Purchase(string productId, Action purchased) { purchased(); }
}

// The game's jobs, driven through the player's scenes as its commands drive them.
public class GameTests : EngineTest
{
	const string Banner = "[ads] banner banner-unit (320x50, TopLeft) ";
	const string LargeNative = "[ads] native ad large-native-unit (280x250, Center) ";
	const string Interstitial = "[ads] interstitial interstitial-unit shown";

	/// <summary>
	/// Looked up by name on every read, so it finds the Music object of whichever scene is loaded.
	/// </summary>
	static AudioSource Music { get { return Find("Music").GetComponent<AudioSource>(); } }

	[Fact]
	public void StartFillsTheSplashBarSetsUpAdsOnceAndLoadsTheMenu()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Step();
		Assert.Equal(1, staticGameValue.UnlockLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel"));
		Slider bar = Find("LoadingSlider").GetComponent<Slider>();
		// Scene 0 is still loaded after 8.9 s. The loop steps up to 30 more frames and keeps the
		// largest slider value seen, and the bar must top out at 0.9 before scene 1 loads.
		Host.Wait(8.9f);
		Assert.Equal(0, Application.loadedLevel);
		float filled = 0;
		for (int i = 0; i < 30 && Application.loadedLevel == 0; i++)
		{
			Host.Step();
			filled = Math.Max(filled, bar.value);
		}
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0.9f, filled);
		// Each set-up line appears exactly once: the banner is loaded and then hidden, and every
		// other ad kind is loaded or started once.
		foreach (string setup in new[] { Banner + "loaded", Banner + "hidden", "[ads] interstitial interstitial-unit loaded", "[ads] Unity Ads unity-game-id initialized",
			"[ads] Heyzap heyzap-publisher-id started", "[ads] native ad small-native-unit (280x80, Bottom) loaded", "[ads] native ad medium-native-unit (280x132, Bottom) loaded", LargeNative + "loaded" })
			Assert.Equal(1, Count(setup));
	}

	[Fact]
	public void MenuShowsCrowsMusicCashAndTheBannerLater()
	{
		// Saved totalCash shows with a dollar sign, and the banner is shown only after a further
		// 1.5 s on the menu.
		PlayerPrefs.SetInt("totalCash", 300);
		StartGame();
		Assert.True(Active("Panel_Menu"));
		Assert.Equal("$300", TextOf("MenuCash"));
		Assert.True(Active("Crows_Level3(Clone)"));
		Assert.Equal("menu music", Music.clip.name);
		Assert.True(Music.isPlaying);
		Assert.DoesNotContain(Banner + "shown", log);
		Host.Wait(1.5f);
		Assert.Contains(Banner + "shown", log);
	}

	[Fact]
	public void SettingsToggleAndSaveSoundAndMusic()
	{
		StartGame();
		Click("SettingsBtn");
		Assert.True(Active("SettingsDialog"));
		Assert.False(Active("Panel_Menu"));
		Assert.Equal(LargeNative + "shown", log.Last());
		// Clicking an On button turns that setting off: it saves 0 and swaps in the matching Off
		// button, and MusicOffBtn turns the music back on.
		Click("SoundOnBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("SFX"));
		Assert.True(Active("SoundOffBtn"));
		Assert.False(Active("SoundOnBtn"));
		Click("MusicOnBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("BackgroundSound"));
		Assert.False(Music.isPlaying);
		Click("MusicOffBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("BackgroundSound"));
		Assert.True(Music.isPlaying);
		Click("CloseSettingsBtn");
		Assert.True(Active("Panel_Menu"));
		Assert.Equal(LargeNative + "hidden", log.Last());
	}

	[Fact]
	public void EscapeOpensTheQuitDialogNoClosesItYesQuits()
	{
		StartGame();
		log.Clear();
		// Escape is read on the next Step. The log is cleared first, so the ad lines checked
		// belong to the quit dialog.
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.True(Active("QuitDialog"));
		Assert.False(Active("Panel_Menu"));
		Assert.False(Music.isPlaying);
		Assert.Contains(LargeNative + "shown", log);
		Assert.Contains(Interstitial, log);
		Click("NoBtn");
		Assert.False(Active("QuitDialog"));
		Assert.True(Music.isPlaying);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Click("YesBtn");
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void ShareMoreGamesAndFacebook()
	{
		StartGame();
		Click("ShareBtn");
		Click("MoreGamesBtn");
		Click("FacebookBtn");
		// The share line is matched only by its prefix and its store link.
		Assert.Contains(log, line => line.StartsWith("[share] ") && line.Contains(": https://play.google.com/store/apps/details?id="));
		Assert.Contains("[browser] opens https://play.google.com/store/apps/dev?id=DEVELOPER_ID", log);
		Assert.Contains("[browser] opens https://www.facebook.com/examplegames", log);
	}

	[Fact]
	public void ControlDialogPicksTouchOrGamepadGyroAndSensitivity()
	{
		// A gyroscope is reported before start. With no joystick, the gamepad button is not
		// interactable and touch stays ticked.
		Host.Gyroscope = true;
		StartGame();
		Click("PlayBtn");
		Host.Step();
		Assert.True(Active("SelectControlDialog"));
		Assert.Equal("Disconnected", TextOf("GamepadStatus"));
		Assert.False(Find("GamepadBtn").GetComponent<Button>().interactable);
		Assert.True(Active("TouchTick"));

		// Plugging in a pad is noticed on the next frame, and choosing the gamepad saves
		// touchControl 0 and GamePadActive 1.
		Host.PlugJoystick("Pad");
		Host.Step();
		Assert.Equal("Connected", TextOf("GamepadStatus"));
		Click("GamepadBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("touchControl"));
		Assert.Equal(1, PlayerPrefs.GetInt("GamePadActive"));
		Assert.True(Active("GamepadTick"));
		Click("GyroAimUncheckedBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("useGyroAsAimGamePad"));
		Click("GyroAimCheckedBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("useGyroAsAimGamePad"));
		// The slider's value is saved as sensvalue only after a frame has run.
		Find("SensSlider").GetComponent<Slider>().value = 0.7f;
		Host.Step();
		Assert.Equal(0.7f, PlayerPrefs.GetFloat("sensvalue"));

		// Unplugging undoes the gamepad choice one frame later, and the tick moves back to touch.
		Host.UnplugJoysticks();
		Host.Step();
		Assert.Equal("Disconnected", TextOf("GamepadStatus"));
		Assert.Equal(0, PlayerPrefs.GetInt("GamePadActive"));
		Assert.Equal(1, PlayerPrefs.GetInt("touchControl"));
		Assert.True(Active("TouchTick"));
		Assert.False(Active("GamepadTick"));
	}

	[Fact]
	public void LevelSelectLocksSelectsAndSwapsPages()
	{
		PlayerPrefs.SetInt("UnlockLevel", 3);
		StartGame();
		OpenLevels();
		Assert.True(Active("Panel_Level"));
		// With UnlockLevel at 3, only levels 4 and 5 show locks, and selectedLevel starts at 3,
		// the highest unlocked level.
		for (int level = 1; level <= 5; level++) Assert.Equal(level > 3, Active("Level" + level + "Lock"));
		Assert.Equal(3, MenuController.selectedLevel);
		Click("Level2Btn");
		Host.Step();
		Assert.Equal(2, MenuController.selectedLevel);
		// The selected level's button is dimmed to alpha 0.5 and the others stay at 1.
		Assert.Equal(0.5f, Find("Level2Btn").GetComponent<Image>().color.a);
		Assert.Equal(1f, Find("Level3Btn").GetComponent<Image>().color.a);
		Click("NextPageBtn");
		Assert.False(Active("Page1"));
		Assert.True(Active("Level10Lock"));
		Click("PrevPageBtn");
		Assert.True(Active("Page1"));
		Click("LevelsBackBtn");
		Assert.True(Active("Panel_Menu"));
		Assert.False(Active("Panel_Level"));
	}

	[Fact]
	public void StoreBrowsesBuysAndTurnsTheGun()
	{
		// From 1500 cash, buying the second gun leaves 500, which is not enough for the third gun.
		PlayerPrefs.SetInt("totalCash", 1500);
		StartGame();
		OpenLevels();
		Click("StoreBtn");
		Host.Step();
		Assert.True(Active("StoreCamera"));
		Assert.False(Active("env_3"));
		Assert.Equal("SNIPER RIFLE", TextOf("GunTitle"));
		Assert.False(Active("BuyBtn"));
		Click("NextGunBtn");
		Host.Step();
		Assert.Equal("SMK XS38", TextOf("GunTitle"));
		Assert.True(Active("PriceTag1"));
		Assert.True(Active("LockedTxt"));
		Click("BuyBtn");
		Assert.Equal("PURCHASE SUCCESSFULL", TextOf("GunBuyTxt"));
		Assert.Equal(500, PlayerPrefs.GetInt("totalCash"));
		Host.Step();
		Assert.True(Active("StorePlayBtn"));
		Assert.Equal("$500", TextOf("StoreCash"));
		// The purchase message hides again after about three seconds.
		Host.Wait(3.1f);
		Assert.False(Active("GunBuyTxt"));

		Click("NextGunBtn");
		Host.Step();
		Click("BuyBtn");
		Assert.Equal("NOT ENOUGH CASH", TextOf("GunBuyTxt"));
		Assert.Equal(500, PlayerPrefs.GetInt("totalCash"));
		// Three steps back from the third gun wrap round to the last gun, KSVK, and its model
		// turns from frame to frame.
		for (int i = 0; i < 3; i++) Click("PrevGunBtn");
		Host.Step();
		Assert.Equal("KSVK SNIPER RIFLE", TextOf("GunTitle"));
		Vector3 facing = Find("StoreWeapon3").transform.forward;
		Host.Step();
		Assert.True((Find("StoreWeapon3").transform.forward - facing).magnitude > 0.01f);
	}

	[Fact]
	public void PlayGatesTheWeaponThenLoadsTheLevel()
	{
		PlayerPrefs.SetInt("UnlockLevel", 4);
		StartGame();
		OpenLevels();
		// Level 4 is selected on opening, and pressing play opens the recommended-weapon dialog
		// without the loading panel. Level 1 does load.
		Click("LevelsPlayBtn");
		Assert.True(Active("RecommendedWeaponDialog"));
		Assert.False(Active("LoadingPanel"));
		Click("RecommendedBackBtn");
		Click("Level1Btn");
		log.Clear();
		Click("LevelsPlayBtn");
		Assert.Contains(Interstitial, log);
		Host.Wait(0.5f);
		// Midway through the two-second load, the fill lies between 0.2 and 0.8. Afterwards the
		// player stands at PlayerPosition0 in env_1, with level 1's crows and the gameplay music.
		Assert.InRange(Find("LoadingFill").GetComponent<Image>().fillAmount, 0.2f, 0.8f);
		Host.Wait(1.5f);
		Assert.False(Active("LoadingPanel"));
		Assert.True(Active("Player"));
		Assert.True(Active("env_1"));
		Assert.False(Active("env_3"));
		Assert.Equal(0, (Find("Player").transform.position - Find("PlayerPosition0").transform.position).magnitude, 3);
		Assert.True(Active("Crows_Level1(Clone)"));
		Assert.False(Active("Crows_Level3(Clone)"));
		Assert.Equal("0 / 1", TextOf("Text_killed"));
		Assert.NotNull(RenderSettings.skybox);
		Assert.Equal("gameplay music", Music.clip.name);
	}

	[Fact]
	public void HudTimerBlinksAndWeaponsFollowControlsAndGun()
	{
		StartGame();
		PlayLevel(1);
		Text time = Find("TimeText").GetComponent<Text>();
		Host.Wait(1);
		// The timer counts down from 60 s as mm:ss. Near the end it blinks, red at 48 s in and
		// white again a second later.
		Assert.Equal("00:58", time.text);
		Assert.Equal(Color.white, time.color);
		Host.Wait(47);
		Assert.Equal(Color.red, time.color);
		Host.Wait(1);
		Assert.Equal(Color.white, time.color);

		Assert.True(Active("FireBtn"));
		Assert.False(Active("ZoomBtn"));
		Assert.True(Find("WeaponModel0").GetComponent<MeshRenderer>().enabled);
		// Changing the static weaponNumber mid-level swaps the model and shows the zoom button on
		// the next frame. Switching to a pad hides both touch buttons.
		ShopController.weaponNumber = 2;
		Host.Step();
		Assert.True(Active("ZoomBtn"));
		Assert.True(Active("WeaponModel2"));
		Assert.False(Find("WeaponModel0").GetComponent<MeshRenderer>().enabled);
		Host.PlugJoystick("Pad");
		PlayerPrefs.SetInt("touchControl", 0);
		PlayerPrefs.SetInt("GamePadActive", 1);
		Host.Step();
		Host.Step();
		Assert.False(Active("ZoomBtn"));
		Assert.False(Active("FireBtn"));
	}

	[Fact]
	public void TouchAndGamepadAimShootAndZoom()
	{
		PlayerPrefs.SetInt("SMK-XS38", 1);
		StartGame();
		Click("PlayBtn");
		// Sensitivity 1 is set in the control dialog, and SMK-XS38 is owned through PlayerPrefs,
		// so the store can play with it at once.
		Find("SensSlider").GetComponent<Slider>().value = 1;
		Click("OKBtn");
		Host.Step();
		Click("StoreBtn");
		Click("NextGunBtn");
		Host.Step();
		Click("StorePlayBtn");
		Host.Wait(2);
		Transform player = Find("Player").transform;
		Vector3 start = player.position;
		// A touch moving 40 px to the right over two frames turns the player toward +x and also
		// moves it.
		Host.Touch(500, 300);
		Host.Step();
		Host.Touch(540, 300);
		Host.Step();
		Host.Release();
		Assert.True(player.forward.x > 0.01f);
		Assert.True((player.position - start).magnitude > 0.01f);

		Host.Tap(1150, 600);
		Assert.True(Active("AS_Bullet(Clone)"));
		Assert.Contains("[audio] plays gunshot 1", log);
		// A tap at the upper right zooms to the first zoom level, with a field of view of 20.
		Host.Tap(1150, 300);
		Assert.True(Gun.Zooming);
		Assert.Equal(1, Gun.instancegun.IndexZoom);
		Assert.Equal(20, Find("FPSCamera").GetComponent<Camera>().fieldOfView);

		Host.PlugJoystick("Pad");
		PlayerPrefs.SetInt("touchControl", 0);
		PlayerPrefs.SetInt("GamePadActive", 1);
		Host.Step();
		Vector3 facing = player.forward;
		Host.SetAxis("3rd axis", -1);
		Host.Step();
		Host.SetAxis("3rd axis", 0);
		Assert.True(player.forward.x < facing.x);
		// Holding button 0 for a second fires two more shots, three gunshots in all. Y axis 1
		// returns zoom to 0, and the gyro-aim setting enables GyroController on the next frame.
		Host.SetButton("joystick button 0", true);
		Host.Wait(1);
		Host.SetButton("joystick button 0", false);
		Assert.Equal(3, Count("[audio] plays gunshot 1"));
		Host.SetAxis("Y axis", 1);
		Host.Step();
		Assert.Equal(0, Gun.instancegun.IndexZoom);
		PlayerPrefs.SetInt("useGyroAsAimGamePad", 1);
		Host.Step();
		Assert.True(Find("Player").GetComponent<GyroController>().enabled);
	}

	[Fact]
	public void CrowsPatrolDieFromABulletAndAreRemoved()
	{
		PlayerPrefs.SetInt("UnlockLevel", 2);
		StartGame();
		PlayLevel(2);
		Vector3 flying = Find("Crow2").transform.position;
		Host.Wait(0.5f);
		Assert.True((Find("Crow2").transform.position - flying).magnitude > 0.5f);
		Assert.True(Find("Crow2").GetComponent<Animation>().IsPlaying("fly"));

		// One hit kills Crow1 for 25 points. It then falls under gravity and is removed within ten
		// seconds.
		Shoot("Crow1");
		GameObject crow = Find("Crow1");
		Assert.True(crow.GetComponent<DummyTarget>().isDead);
		Assert.True(crow.GetComponent<Animation>().IsPlaying("groundedDeath"));
		Assert.True(crow.GetComponent<Rigidbody>().useGravity);
		Assert.Equal(25, DummyTarget.score);
		Assert.Equal("1 / 2", TextOf("Text_killed"));
		Assert.Contains("[audio] plays crow death 1", log);
		Host.Wait(10);
		Assert.False(Active("Crow1"));
	}

	[Fact]
	public void LevelCompleteUnlocksPaysAndShowsTheAd()
	{
		StartGame();
		PlayLevel(1);
		Shoot("Crow1");
		log.Clear();
		// The complete panel appears about three seconds after the last kill: it is still hidden
		// at 2.8 s and shown by 3.2 s.
		Host.Wait(2.8f);
		Assert.False(Active("Panel_Complete"));
		Host.Wait(0.4f);
		Assert.True(Active("Panel_Complete"));
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockLevel"));
		Assert.Equal(200, PlayerPrefs.GetInt("totalCash"));
		Assert.Contains(Interstitial, log);
		Host.Wait(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("$200", TextOf("MissionScore"));
	}

	[Fact]
	public void TheLastLevelHasItsOwnCompletePanel()
	{
		PlayerPrefs.SetInt("UnlockLevel", 10);
		PlayerPrefs.SetInt("KSVK-SNIPER-RIFLE", 1);
		ShopController.weaponNumber = 3;
		StartGame();
		PlayLevel(10);
		for (int i = 1; i <= 15; i++)
		{
			GameObject crow = Find("Crow" + i);
			// Crows with MoveWhenHit take two hits and the others take one. Each bullet is a bare
			// object with the clone's name, sent straight to the crow's trigger.
			for (int hit = crow.GetComponent<DummyTarget>().MoveWhenHit ? 2 : 1; hit > 0; hit--)
			{
				GameObject bullet = new GameObject("AS_Bullet(Clone)");
				crow.SendMessage("OnTriggerEnter", bullet.AddComponent<BoxCollider>());
				Host.Step();
			}
		}
		Host.Wait(3.2f);
		Assert.True(Active("Panel_CompleteLast"));
		Assert.False(Active("Panel_Complete"));
		// UnlockLevel stays at 10 after the last level, and the fifteen kills pay 3000.
		Assert.Equal(10, PlayerPrefs.GetInt("UnlockLevel"));
		Assert.Equal(3000, PlayerPrefs.GetInt("totalCash"));
	}

	[Fact]
	public void TimeRunningOutFailsTheLevelOnce()
	{
		StartGame();
		PlayLevel(1);
		log.Clear();
		// Time runs out at 60 s, not at 59 s, which shows the banner. Over the next 5 s the
		// interstitial is shown only once.
		Host.Wait(59);
		Assert.False(Active("Panel_Fail"));
		Host.Wait(1);
		Assert.True(Active("Panel_Fail"));
		Assert.False(Active("Panel_GamePlay"));
		Assert.Contains(Banner + "shown", log);
		Host.Wait(5);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Count(Interstitial));
	}

	[Fact]
	public void InGameButtonsPauseResumeRestartMenuNextAndFacebook()
	{
		StartGame();
		PlayLevel(1);
		log.Clear();
		Click("PauseBtn");
		Assert.True(Active("Panel_Pause"));
		Assert.False(Music.isPlaying);
		Assert.Contains(Interstitial, log);
		Host.Wait(0.3f);
		Assert.Equal(0, Time.timeScale);
		Sprite picture = Find("PauseBanner").GetComponent<Image>().sprite;
		Host.Wait(1.05f);
		Assert.NotSame(picture, Find("PauseBanner").GetComponent<Image>().sprite);
		Click("ResumeBtn");
		Assert.True(Active("Panel_GamePlay"));
		Assert.Equal(1, Time.timeScale);

		// Escape toggles between pause and play, with each press read on the next Step.
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.True(Active("Panel_Pause"));
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.True(Active("Panel_GamePlay"));

		Host.Wait(5);
		Click("PauseBtn");
		Click("PauseRestartBtn");
		// Restarting after 5 s of play puts the time budget back to 60.
		Assert.Equal(60, GamePlayBtnHandler.TotalTimeGiven);
		Assert.False(Active("Panel_Pause"));

		Click("PauseBtn");
		// Menu from pause goes through the loading panel and lands on the control dialog rather
		// than the quit dialog, with the level's player gone.
		Click("PauseMenuBtn");
		Assert.True(Active("LoadingPanel"));
		Host.Wait(2);
		Assert.True(Active("SelectControlDialog"));
		Assert.False(Active("QuitDialog"));
		Assert.False(Active("Player"));

		Click("OKBtn");
		Click("LevelsPlayBtn");
		Host.Wait(2);
		Shoot("Crow1");
		Host.Wait(3.2f);
		Click("CompleteFacebookBtn");
		Assert.Equal("[browser] opens https://www.facebook.com/examplegamestudio", log.Last());
		// Next Level from level 1's complete panel opens level select with level 2 selected.
		Click("NextLevelBtn");
		Host.Step();
		Assert.True(Active("Panel_Level"));
		Assert.Equal(2, MenuController.selectedLevel);
	}

	[Fact]
	public void MusicCrowCallsClicksAndDeathSounds()
	{
		PlayerPrefs.SetInt("UnlockLevel", 2);
		StartGame();
		Click("SettingsBtn");
		Assert.Contains("[audio] plays button click", log);
		Click("MusicOnBtn");
		// Pausing and resuming the application keeps the music off or on, as the Music setting
		// says.
		Host.ApplicationPause(true);
		Host.ApplicationPause(false);
		Assert.False(Music.isPlaying);
		Click("MusicOffBtn");
		Host.ApplicationPause(true);
		Host.ApplicationPause(false);
		Assert.True(Music.isPlaying);
		Click("CloseSettingsBtn");

		PlayLevel(2);
		log.Clear();
		// Each crow calls at least once within nine seconds, and deaths sound in kill order. After
		// going back to the menu, no call plays for sixteen seconds.
		Host.Wait(9);
		Assert.Contains("[audio] plays crow call 1", log);
		Assert.Contains("[audio] plays crow call 2", log);
		Shoot("Crow1");
		Shoot("Crow2");
		Assert.Equal(new[] { "[audio] plays crow death 1", "[audio] plays crow death 2" }, log.Where(l => l.Contains("crow death")));
		Host.Wait(3.2f);
		Click("CompleteMenuBtn");
		log.Clear();
		Host.Wait(16);
		Assert.DoesNotContain(log, l => l.Contains("crow call"));
	}

	[Fact]
	public void RemoveAdsAsksTheStoreAndOnlyAPaidPurchaseTurnsAdsOff()
	{
		StartGame();
		// With the default Store the purchase is not paid: RemoveAds reads 1 and ads stay on.
		Click("RemoveAdsBtn");
		Assert.Contains("[store] remove_ads not paid", log);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		Assert.True(Active("RemoveAdsBtn"));
		Assert.True(GameController.isAdshow);

		// A paid purchase saves RemoveAds 0, clears isAdshow and hides the button and the banner.
		// Later pauses show neither an interstitial nor the banner.
		Store.Instance = new PaidStore();
		Click("RemoveAdsBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
		Assert.False(GameController.isAdshow);
		Assert.False(Active("RemoveAdsBtn"));
		Assert.Equal(Banner + "hidden", log.Last());
		log.Clear();
		PlayLevel(1);
		Click("PauseBtn");
		Assert.DoesNotContain(Interstitial, log);
		Assert.DoesNotContain(Banner + "shown", log);
	}
}
