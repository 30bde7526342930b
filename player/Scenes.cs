// The game's two scenes, built in code as a Unity scene file would hold them, with blank art.
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register ties each scene name to the method that builds it. Each builder makes objects, adds
/// components and fills their public fields directly, or private ones through SetField, and wires
/// every button to its handler with Click.
/// </summary>
public static class Scenes
{
	public const string RemoveAdsProduct = "remove_ads";

	public static void Register()
	{
		// Splash is registered before All_In_One.
		Host.AddScene("Splash", Splash);
		Host.AddScene("All_In_One", AllInOne);
	}

	/// <summary>
	/// In Unity a component added to an inactive object gets no Awake or OnEnable until the object
	/// is activated, so objects made with active false keep their scripts dormant.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Only a name is set; the new() constraint limits this to asset types with a parameterless
	/// constructor, and the objects it makes carry no content.
	/// </summary>
	static T Art<T>(string name) where T : UnityEngine.Object, new()
	{
		T art = new T();
		art.name = name;
		return art;
	}

	static Text Label(string name, Transform parent, string text, bool active = true)
	{
		Text label = Make(name, parent, active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// The Image goes on before the Button. A null onClick leaves the button with no listener, as
	/// the slider background and the banners use.
	/// </summary>
	static Button Click(string name, Transform parent, Action onClick, bool active = true)
	{
		GameObject g = Make(name, parent, active);
		g.AddComponent<Image>();
		Button button = g.AddComponent<Button>();
		if (onClick != null) button.onClick.AddListener(onClick);
		return button;
	}

	// A private serialized field, as the scene file sets it.
	static void SetField(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	static void Splash()
	{
		GameObject canvas = Make("Canvas_Splash");
		canvas.AddComponent<Canvas>();
		// The Splash object has no parent; only the slider goes under Canvas_Splash.
		LoadLevel_splash splash = Make("Splash").AddComponent<LoadLevel_splash>();
		splash.is_splash = true;
		splash.slider = Make("LoadingSlider", canvas.transform).AddComponent<Slider>();

		adInitialize ads = Make("AdInitialize").AddComponent<adInitialize>();
		// These five fields are private, so they go through SetField; the native ids and positions
		// below are public and are set directly.
		SetField(ads, "BannerId", "banner-unit");
		SetField(ads, "InterstitialId", "interstitial-unit");
		SetField(ads, "unityid", "unity-game-id");
		SetField(ads, "heyzappid", "heyzap-publisher-id");
		SetField(ads, "admobRewardedVideo", "rewarded-video-unit");
		ads.smallNativeID = "small-native-unit";
		ads.mediumNativeID = "medium-native-unit";
		ads.largeNativeID = "large-native-unit";
		// The small and medium native ads sit at the bottom and the large one at the center.
		ads.smallNativePosition = AdPosition.Bottom;
		ads.mediumNativePosition = AdPosition.Bottom;
		ads.largeNativePosition = AdPosition.Center;

		Make("StaticGameValue").AddComponent<staticGameValue>();
	}

	static void AllInOne()
	{
		// The two controllers live on separate objects; Canvas_Menu becomes the menu canvas in
		// MenuCanvas.
		GameController game = Make("GameController").AddComponent<GameController>();
		MenuController menu = Make("Canvas_Menu").AddComponent<MenuController>();

		GameObject sound = Make("Music");
		// GameController holds the AudioSource on Music, the same object that carries PlaySound
		// and MyAudioSettings.
		game.audioSource = sound.AddComponent<AudioSource>();
		PlaySound playSound = sound.AddComponent<PlaySound>();
		playSound.buttonClickSound = Art<AudioClip>("button click");
		playSound.deathSound = new[] { Art<AudioClip>("crow death 1"), Art<AudioClip>("crow death 2") };
		playSound.crowSound = new[] { Art<AudioClip>("crow call 1"), Art<AudioClip>("crow call 2") };
		sound.AddComponent<MyAudioSettings>();
		game.menuSound = Art<AudioClip>("menu music");
		game.gamePlaySound = Art<AudioClip>("gameplay music");
		game.skyBox = new[] { Art<Material>("skybox day"), Art<Material>("skybox dusk"), Art<Material>("skybox cloudy") };
		// Ten entries, pairs of equal values rising by 30 from 60 to 180, one for each of the ten
		// level buttons made in LevelPanel.
		game.LevelsTime = new[] { 60, 60, 90, 90, 120, 120, 150, 150, 180, 180 };

		game.env_1 = Environment("env_1");
		game.env_2 = Environment("env_2");
		game.env_3 = Environment("env_3");
		// Only env_3 gets its own camera, and the menu is handed env_3 as well.
		game.env_3_camera = Make("env_3_camera");
		game.env_3_camera.AddComponent<Camera>();
		menu.env = game.env_3;
		// Eight player positions lie on the ground at x = 0, 10 … 70. The seven look-at points
		// below use the same x steps, 2 units up and at z = 40, the same z the crows use.
		game.playerPosition = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			game.playerPosition[i] = Make("PlayerPosition" + i).transform;
			game.playerPosition[i].position = new Vector3(i * 10, 0, 0);
		}
		game.playerLookAt = new Transform[7];
		for (int i = 0; i < 7; i++)
		{
			game.playerLookAt[i] = Make("PlayerLookAt" + i).transform;
			game.playerLookAt[i].position = new Vector3(i * 10, 2, 40);
		}

		Player(game);
		game.level_CrowPrefeb = new GameObject[10];
		// Crows per level: level 1 gets 1, level 4 gets 5 and level 10 gets 15.
		int[] crows = { 1, 2, 4, 5, 7, 8, 10, 11, 12, 15 };
		// CrowPrefab takes the 1-based level, so crows[i] pairs with level i + 1.
		for (int i = 0; i < 10; i++) game.level_CrowPrefeb[i] = CrowPrefab(i + 1, crows[i]);

		MenuCanvas(game, menu);
		GamePlayCanvas(game);
	}

	static GameObject Environment(string name)
	{
		GameObject env = Make(name);
		GameObject terrain = Make("Terrain", env.transform);
		terrain.tag = "terrain";
		terrain.AddComponent<Terrain>();
		terrain.AddComponent<BoxCollider>();
		return env;
	}

	static void Player(GameController game)
	{
		// The player starts inactive, so its controller, input, gun handle and gyro scripts stay
		// dormant until something activates it.
		GameObject player = Make("Player", null, false);
		player.tag = "Player";
		game.player = player;
		game.fpsController = player.AddComponent<FPSController>();
		FPSInputController input = player.AddComponent<FPSInputController>();
		GunHanddle handle = player.AddComponent<GunHanddle>();
		player.AddComponent<GyroController>();
		GameObject eye = Make("FPSCamera", player.transform);
		// The camera sits 1.6 above the player's origin and also serves as the muzzle, so shots
		// leave from eye height along the view.
		eye.transform.localPosition = new Vector3(0, 1.6f, 0);
		Camera camera = eye.AddComponent<Camera>();
		input.fpscam = eye;

		GameObject bullet = Make("AS_Bullet");
		bullet.AddComponent<BoxCollider>();
		bullet.AddComponent<Rigidbody>();
		// GunHanddle.Shoot copies this bullet object with Instantiate for every shot.
		Host.Prefab(bullet);
		handle.bullet = bullet;
		handle.muzzle = eye.transform;

		game.weaponsModel = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Only WeaponModel0 starts active, so Gun.OnEnable makes it Gun.instancegun. maxZoom
			// equals the index, giving 0 to 3 zoom steps to match the store specs NONE, 1X, 2X and
			// 3X. By Gun's formula, weapon 3 at step 3 has a field of view of 60 / 5 = 12.
			game.weaponsModel[i] = Make("WeaponModel" + i, eye.transform, i == 0);
			Gun gun = game.weaponsModel[i].AddComponent<Gun>();
			gun.maxZoom = i;
			gun.fpsCamera = camera;
			gun.shotSound = Art<AudioClip>("gunshot " + i);
		}
		// Only weapon 0 gets a MeshRenderer.
		game.weaponsModel[0].AddComponent<MeshRenderer>();
	}

	// Crows sit and cycle their idle clips; every second one of three flies a patrol, and every
	// third one flies and moves on when first hit.
	static GameObject CrowPrefab(int level, int count)
	{
		GameObject root = Make("Crows_Level" + level);
		AnimationClip[] idles = { Art<AnimationClip>("idle1"), Art<AnimationClip>("idle2"), Art<AnimationClip>("idle3") };
		for (int i = 0; i < count; i++)
		{
			GameObject crow = Make("Crow" + (i + 1), root.transform);
			// Crows line up 4 apart from x = -20 at z = 40, with heights cycling 5, 6, 7; crow 3
			// (i = 2) sits at (-12, 7, 40).
			crow.transform.position = new Vector3(i * 4 - 20, 5 + i % 3, 40);
			DummyTarget target = crow.AddComponent<DummyTarget>();
			target.Target = crow;
			Animation animation = crow.AddComponent<Animation>();
			crow.AddComponent<Rigidbody>();
			crow.AddComponent<BoxCollider>();
			// With count 4, crows i = 0 and 3 sit, i = 1 patrols, and i = 2 patrols with
			// MoveWhenHit.
			if (i % 3 == 0)
			{
				animation.Play("idle1");
				// Every sitting crow's changeAnim gets the same idles array.
				crow.AddComponent<changeAnim>().anims = idles;
				continue;
			}
			animation.Play("fly");
			target.flyBird = true;
			target.MoveWhenHit = i % 3 == 2;
			PatrolBehavior patrol = crow.AddComponent<PatrolBehavior>();
			patrol.waypoints = new Transform[3];
			for (int j = 0; j < 3; j++)
			{
				// The waypoints hang under the root, not under the crow, so their world positions
				// stay put while the crow flies toward them.
				patrol.waypoints[j] = Make("Crow" + (i + 1) + "_Waypoint" + j, root.transform).transform;
				// The offsets are (0, 0, 0), (6, 3, 4) and (12, 0, 8), so the first waypoint is
				// the crow's own start point.
				patrol.waypoints[j].position = crow.transform.position + new Vector3(j * 6, j % 2 * 3, j * 4);
			}
		}
		// The whole root, with its crows and waypoints, goes to Host.Prefab and then into
		// level_CrowPrefeb.
		Host.Prefab(root);
		return root;
	}

	static void MenuCanvas(GameController game, MenuController menu)
	{
		// The MenuController's own object is the menu canvas.
		GameObject canvas = menu.gameObject;
		canvas.AddComponent<Canvas>();
		Transform c = canvas.transform;
		game.canvas_menu = canvas;

		GameObject panel = Make("Panel_Menu", c);
		// The chained assignment hands the same panel to both controllers; several objects below
		// are shared the same way.
		game.panel_menu = menu.menuCanvas = panel;
		Click("PlayBtn", panel.transform, menu.playBtnClickedMenu);
		Click("SettingsBtn", panel.transform, menu.settingBtnClicked);
		Click("ShareBtn", panel.transform, menu.shareBtnClicked);
		Click("MoreGamesBtn", panel.transform, menu.moreBtnClicked);
		Click("FacebookBtn", panel.transform, menu.fbBtnClicked);
		// The lambda passes RemoveAdsProduct to removeAdsBtnClick, and one button object is stored
		// in both remove_ads_button and remove_ad_btn.
		game.remove_ads_button = menu.remove_ad_btn = Click("RemoveAdsBtn", panel.transform, () => menu.removeAdsBtnClick(RemoveAdsProduct)).gameObject;
		menu.cashTxt = Label("MenuCash", panel.transform, "");

		// Dialogs start inactive, so Show lists none of them until a handler opens one.
		menu.quitDialog = Make("QuitDialog", c, false);
		Click("YesBtn", menu.quitDialog.transform, menu.yesBtnClickedQuitDialog);
		Click("NoBtn", menu.quitDialog.transform, menu.noBtnClickedQuitDialog);

		menu.settingDialog = Make("SettingsDialog", c, false);
		Transform s = menu.settingDialog.transform;
		// Each On and Off pair calls the same toggle handler; only the On buttons start active.
		menu.soundOn = Click("SoundOnBtn", s, menu.soundToggleBtnClicked).gameObject;
		menu.soundOff = Click("SoundOffBtn", s, menu.soundToggleBtnClicked, false).gameObject;
		menu.musicOn = Click("MusicOnBtn", s, menu.musicToggleBtnClicked).gameObject;
		menu.musicOff = Click("MusicOffBtn", s, menu.musicToggleBtnClicked, false).gameObject;
		Click("CloseSettingsBtn", s, menu.crossBtnClickSettingDialog);

		GameObject control = Make("SelectControlDialog", c, false);
		game.selectCntrlDlg = menu.selectControlDlg = control;
		Transform d = control.transform;
		// GamepadBtn and GamepadSelectBtn both call GamePadBtnClick.
		menu.GamePadBtn = Click("GamepadBtn", d, menu.GamePadBtnClick).gameObject;
		menu.GamePadBtnSlc = Click("GamepadSelectBtn", d, menu.GamePadBtnClick).gameObject;
		menu.GamePadBtnTick = Make("GamepadTick", d);
		Click("TouchBtn", d, menu.TouchPadBtnClick);
		menu.TouchPadBtnTick = Make("TouchTick", d);
		menu.useAimAsGyroCheck = Click("GyroAimCheckedBtn", d, menu.UseAimAsGyroCheckBtn).gameObject;
		menu.useAimAsGyroUnCheck = Click("GyroAimUncheckedBtn", d, menu.UseAimAsGyroUnCheckBtn).gameObject;
		menu.aimSensTxt = Label("AimSensitivityTxt", d, "AIM SENSITIVITY").gameObject;
		menu.useGyroAsAimTxt = Label("UseGyroAsAimTxt", d, "USE GYRO AS AIM").gameObject;
		menu.sensSlider = Make("SensSlider", d);
		menu.sensSlider.AddComponent<Slider>();
		// A Button with no listener serves as the slider's background.
		menu.sliderBg = Click("SensSliderBg", d, null).gameObject;
		menu.gamepadstatusText = Label("GamepadStatus", d, "").gameObject;
		Click("OKBtn", d, menu.OKBtnClickedSelectControl);
		Click("ControlBackBtn", d, menu.selectCtrlBackBtnClick);

		LevelPanel(c, game, menu);
		StorePanel(c, menu);

		menu.recommendedWeaponDlg = Make("RecommendedWeaponDialog", c, false);
		Transform r = menu.recommendedWeaponDlg.transform;
		Label("RecommendedTxt", r, "A BETTER WEAPON IS RECOMMENDED FOR THIS LEVEL");
		Click("RecommendedStoreBtn", r, menu.playBtnClickStore);
		Click("RecommendedBackBtn", r, menu.backBtnRecommendedWeaponDlg);
		Click("RecommendedPlayBtn", r, menu.playBtnClickedLevel);

		GameObject loading = Make("LoadingPanel", c, false);
		game.loading_panel = menu.loading_level = loading;
		// The loading script's slider field takes an Image, LoadingFill, not a Slider.
		loading.AddComponent<LoadLevel_splashScript>().slider = Make("LoadingFill", loading.transform).AddComponent<Image>();
	}

	static void LevelPanel(Transform c, GameController game, MenuController menu)
	{
		GameObject panel = Make("Panel_Level", c, false);
		game.panel_level = menu.levelCanvas = panel;
		lockUnlockLevels locks = panel.AddComponent<lockUnlockLevels>();
		Click("LevelsPlayBtn", panel.transform, menu.playBtnClickedLevel);
		Click("LevelsBackBtn", panel.transform, menu.backBtnClickLevels);
		Click("StoreBtn", panel.transform, menu.playBtnClickStore);
		// Page2 starts inactive.
		Transform[] pages = { Make("Page1", panel.transform).transform, Make("Page2", panel.transform, false).transform };
		Click("NextPageBtn", panel.transform, menu.nextlevelsbtnclick);
		Click("PrevPageBtn", panel.transform, menu.prevlevelsbtnclick);
		menu.levelBtns = locks.buttons = new Button[10];
		locks.lockSprite = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// The copy gives each lambda its own level. Capturing i itself would give every button
			// the value i has after the loop, 10, so each would call levelBtnClicked(11).
			int level = i + 1;
			// i / 5 puts levels 1 to 5 on Page1 and levels 6 to 10 on Page2.
			locks.buttons[i] = Click("Level" + level + "Btn", pages[i / 5], () => menu.levelBtnClicked(level));
			// Each lock image is a child of its level button and starts hidden.
			locks.lockSprite[i] = Make("Level" + level + "Lock", locks.buttons[i].transform, false);
			locks.lockSprite[i].AddComponent<Image>();
		}
	}

	static void StorePanel(Transform c, MenuController menu)
	{
		GameObject panel = Make("StorePanel", c, false);
		menu.storePanel = panel;
		Transform p = panel.transform;
		ShopController shop = panel.AddComponent<ShopController>();
		Click("NextGunBtn", p, shop.nextGunItemBtnClick);
		Click("PrevGunBtn", p, shop.prevGunItemBtnClick);
		shop.BuyBtn = Click("BuyBtn", p, shop.GunBuyBtnClick).gameObject;
		shop.PlayBtn = Click("StorePlayBtn", p, menu.playBtnClickedLevel).gameObject;
		Click("StoreBackBtn", p, menu.backBtnClickLevels);
		shop.gunstitle = Label("GunTitle", p, "");
		shop.cashTxt = Label("StoreCash", p, "");
		shop.LockedTxt = Label("LockedTxt", p, "LOCKED").gameObject;
		shop.gunBuyTxt = Label("GunBuyTxt", p, "", false).gameObject;
		// Spec strings run in weapon order, index 0 to 3, matching the maxZoom values set in
		// Player.
		string[] specs = { "DAMAGE 40 ZOOM NONE", "DAMAGE 55 ZOOM 1X", "DAMAGE 70 ZOOM 2X", "DAMAGE 90 ZOOM 3X" };
		shop.gunsSpec = new GameObject[4];
		for (int i = 0; i < 4; i++) shop.gunsSpec[i] = Label("GunSpec" + i, p, specs[i]).gameObject;
		// There are three price tags for four guns.
		shop.priceTags = new[] { Label("PriceTag1", p, "$1000").gameObject, Label("PriceTag2", p, "$5000").gameObject, Label("PriceTag3", p, "$10000").gameObject };

		menu.storeCam = Make("StoreCamera");
		menu.storeCam.AddComponent<Camera>();
		menu.storeModels = Make("StoreModels");
		shop.weaponsModels = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			shop.weaponsModels[i] = Make("StoreWeapon" + i, menu.storeModels.transform);
			shop.weaponsModels[i].AddComponent<WeaponModelRotate>();
		}
	}

	static void GamePlayCanvas(GameController game)
	{
		// The gameplay canvas starts inactive, unlike the menu canvas.
		GameObject canvas = Make("Canvas_GamePlay", null, false);
		canvas.AddComponent<Canvas>();
		Transform c = canvas.transform;
		game.canvas_gamePlay = canvas;
		GamePlayBtnHandler handler = canvas.AddComponent<GamePlayBtnHandler>();
		handler.banner1 = Art<Sprite>("promo banner 1");
		handler.banner2 = Art<Sprite>("promo banner 2");

		GameObject play = Make("Panel_GamePlay", c);
		game.panel_GamePlay = handler.gamePlayPanel = play;
		Label("Text_killed", play.transform, "");
		handler.timeText = Label("TimeText", play.transform, "");
		Click("PauseBtn", play.transform, handler.pauseBtnClicked);
		// Fire and zoom are Images, not Buttons, so the click command cannot press them, because
		// Press needs a Button.
		game.fireBtn = Make("FireBtn", play.transform);
		game.fireBtn.AddComponent<Image>();
		game.zoomBtn = Make("ZoomBtn", play.transform);
		game.zoomBtn.AddComponent<Image>();

		GameObject pause = Make("Panel_Pause", c, false);
		game.panel_gamePause = handler.pausePanel = pause;
		Click("ResumeBtn", pause.transform, handler.resumeBtnClicked);
		Click("PauseRestartBtn", pause.transform, handler.restartBtnClicked);
		Click("PauseMenuBtn", pause.transform, handler.pause_toMenu);
		// Each of the four result panels gets a banner made by Banner, and each banner starts on
		// banner1.
		handler.pauseBanner = Banner("PauseBanner", pause.transform, handler);

		GameObject fail = Make("Panel_Fail", c, false);
		game.panel_fail = handler.failPanel = fail;
		Click("FailRestartBtn", fail.transform, handler.restartBtnClicked);
		Click("FailMenuBtn", fail.transform, handler.menuBtnClicked);
		handler.failBanner = Banner("FailBanner", fail.transform, handler);

		GameObject complete = Make("Panel_Complete", c, false);
		game.panel_complete = handler.completePanel = complete;
		handler.missionScoretxt = Label("MissionScore", complete.transform, "");
		Click("NextLevelBtn", complete.transform, handler.nextBtnClickedlevelComplete);
		Click("CompleteRestartBtn", complete.transform, handler.restartBtnClicked);
		Click("CompleteMenuBtn", complete.transform, handler.menuBtnClicked);
		Click("CompleteFacebookBtn", complete.transform, handler.fbBtnClicked);
		handler.completeBanner = Banner("CompleteBanner", complete.transform, handler);

		GameObject last = Make("Panel_CompleteLast", c, false);
		game.panel_complete_last = handler.completePanelLast = last;
		Click("LastRestartBtn", last.transform, handler.restartBtnClicked);
		Click("LastMenuBtn", last.transform, handler.menuBtnClicked);
		handler.completeBannerLast = Banner("LastBanner", last.transform, handler);
	}

	static Button Banner(string name, Transform parent, GamePlayBtnHandler handler)
	{
		// Made with no click listener.
		Button banner = Click(name, parent, null);
		banner.image.sprite = handler.banner1;
		return banner;
	}
}
