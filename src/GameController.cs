using UnityEngine;
#if UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif
using UnityEngine.UI;
using API.Appbase;

public class GameController : MonoBehaviour {

    public static bool isAdshow = true;
    void Awake()
    {
        if (!PlayerPrefs.HasKey("RemoveAds"))
        {
            PlayerPrefs.SetInt("RemoveAds",1);
            PlayerPrefs.Save();
            isAdshow = true;
        }
        if(PlayerPrefs.GetInt("RemoveAds")== 0)
        {
            isAdshow = false;
            remove_ads_button.SetActive(false);
        }
    }

    [HideInInspector] public GameObject player;
    [HideInInspector] public GameObject remove_ads_button;


    [HideInInspector] public GameObject env_1;
	[HideInInspector] public GameObject env_2;
	[HideInInspector] public GameObject env_3;
	[HideInInspector] public GameObject env_3_camera;

	[HideInInspector] public GameObject canvas_menu;
	[HideInInspector] public GameObject canvas_gamePlay;
	[HideInInspector] public GameObject panel_menu;
	public GameObject panel_level;
	[HideInInspector] public GameObject panel_GamePlay;
	[HideInInspector] public GameObject panel_fail;
	[HideInInspector] public GameObject panel_complete;
	[HideInInspector] public GameObject panel_complete_last;
	[HideInInspector] public GameObject panel_gamePause;
	
	[HideInInspector] public AudioClip menuSound;
	[HideInInspector] public AudioClip gamePlaySound;
	[HideInInspector] public AudioSource audioSource;

	public Transform[] playerPosition;
	public Transform[] playerLookAt;
	public int[] LevelsTime;

	public GameObject[] level_CrowPrefeb;
	[HideInInspector] public GameObject CrowInstantiateObj;

	public static GameController instance;

	[HideInInspector] public FPSController fpsController;

	public Material[] skyBox;

	public GameObject loading_panel;
	public GameObject[] weaponsModel;
	public GameObject zoomBtn,fireBtn;
	public GameObject selectCntrlDlg;
	
	
	void Start () {
		instance = this;
		MenuWindow();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

    

    void Update()
    {
		if(PlayerPrefs.GetInt("GamePadActive") == 1)
		{
			zoomBtn.SetActive (false);
			fireBtn.SetActive (false);
			if(ShopController.weaponNumber != 0)
			weaponsModel[0].GetComponent<MeshRenderer>().enabled = false;
		}
		if(PlayerPrefs.GetInt("touchControl") == 1)
		{
			if(ShopController.weaponNumber != 0){
			 	weaponsModel[0].GetComponent<MeshRenderer>().enabled = false;
				zoomBtn.SetActive (true);
				}
			else
			{
				zoomBtn.SetActive (false);
			}
			fireBtn.SetActive (true);
		}

		for (int i = 0; i < weaponsModel.Length; i++)
		{
			if(i == ShopController.weaponNumber)
			{
				if(i == 0)
				{
					weaponsModel[ShopController.weaponNumber].GetComponent<MeshRenderer>().enabled = true;
				}
				else{
					weaponsModel[ShopController.weaponNumber].SetActive (true);
				}

			}
			else 
			{
				if(i != 0)
					weaponsModel[i].SetActive(false);
			}
		}
    }


    public void loading_menu()
    {
        canvas_gamePlay.SetActive(false);
        canvas_menu.SetActive(true);
		loading_panel.SetActive (true);
		LoadLevel_splashScript.instance.loading_menu_corotine ();

    }
    public void MenuWindow()
    {
        audioSource.clip = menuSound;
        PlaySound.BgMusicCheck();
		env_3.SetActive (true);
		env_3_camera.SetActive (true);

		player.SetActive (false);
		env_1.SetActive (false);
		env_2.SetActive (false);
		
		canvas_gamePlay.SetActive (false);
		print ("" + GamePlayBtnHandler.isReturnFromMenu);
		if (GamePlayBtnHandler.isReturnFromMenu) {
			
			canvas_menu.SetActive (true);
			selectCntrlDlg.SetActive(true);
			if (PlayerPrefs.GetInt ("RemoveAds") != 0)
				AdsManager.Instance.hideBanner ();
		} else {
			canvas_menu.SetActive (true);
			panel_menu.SetActive (true);
		}
		panel_level.SetActive (false);
		
		if (CrowInstantiateObj) {
			Destroy (CrowInstantiateObj);
		}
		
		CrowInstantiateObj = Instantiate (level_CrowPrefeb [2]);
		Time.timeScale = 1;
		cancleInvokeRepeationgCrowSound ();
		
	}

	public void LevelWindow(){
		audioSource.clip = menuSound;
		PlaySound.BgMusicCheck();
		
		player.SetActive (false);
		env_1.SetActive (false);
		env_2.SetActive(false);

		env_3.SetActive (true);
		env_3_camera.SetActive (true);
			
		canvas_gamePlay.SetActive (false);
			
		canvas_menu.SetActive (true);
		panel_menu.SetActive (false);
		panel_level.SetActive (true);

		if (CrowInstantiateObj) {
			Destroy (CrowInstantiateObj);
		}

		CrowInstantiateObj = Instantiate (level_CrowPrefeb [2]);
		
		Time.timeScale = 1;
		cancleInvokeRepeationgCrowSound ();
	}

	public void Level_1(){
		DummyTarget.TotalNoOfCrow = 1;

		fpsController.enabled = false;
		player.transform.position = playerPosition [0].position;
		player.transform.LookAt (playerLookAt [0]);
		setDefault ();
		env_1.SetActive (true);
		env_2.SetActive(false);
		env_3.SetActive (false);
		GamePlayBtnHandler.TotalTimeGiven = LevelsTime[0];
		GameObject.Find ("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
		
		CrowInstantiateObj = Instantiate (level_CrowPrefeb [0]);
		fpsController.enabled = true;
		RenderSettings.skybox = randomSkyBox ();
	}
	public void Level_2(){
		DummyTarget.TotalNoOfCrow = 2;

		fpsController.enabled = false;
		player.transform.position = playerPosition [0].position;
		player.transform.LookAt (playerLookAt [0]);
		setDefault ();
		env_1.SetActive (true);
		env_2.SetActive(false);
		env_3.SetActive (false);
		GamePlayBtnHandler.TotalTimeGiven = LevelsTime[0];
		GameObject.Find ("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
		
		CrowInstantiateObj = Instantiate (level_CrowPrefeb [1]);
		fpsController.enabled = true;
		RenderSettings.skybox = randomSkyBox ();
	}
	public void Level_3(){
		DummyTarget.TotalNoOfCrow = 4;

		fpsController.enabled = false;
		player.transform.position = playerPosition [1].position;
		player.transform.LookAt (playerLookAt [1]);
		setDefault ();
		env_1.SetActive (false);
		env_2.SetActive(true);
		env_3.SetActive (false);
		GamePlayBtnHandler.TotalTimeGiven = LevelsTime[2];
		GameObject.Find ("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
		
		CrowInstantiateObj = Instantiate (level_CrowPrefeb [2]);
		fpsController.enabled = true;
		RenderSettings.skybox = randomSkyBox ();
	}

	public void Level_4(){
		DummyTarget.TotalNoOfCrow = 5;

		fpsController.enabled = false;
		player.transform.position = playerPosition [2].position;
		player.transform.LookAt (playerLookAt [2]);
		setDefault ();
		env_1.SetActive (false);
		env_2.SetActive(false);
		env_3.SetActive (true);
		GamePlayBtnHandler.TotalTimeGiven = LevelsTime[2];
		GameObject.Find ("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
		
		CrowInstantiateObj = Instantiate (level_CrowPrefeb [3]);
		fpsController.enabled = true;
		RenderSettings.skybox = randomSkyBox ();
	}

    public void Level_5()
    {
        DummyTarget.TotalNoOfCrow = 7;

        fpsController.enabled = false;
        player.transform.position = playerPosition[1].position;
        player.transform.LookAt(playerLookAt[1]);
        setDefault();
        env_1.SetActive(false);
        env_2.SetActive(true);
        env_3.SetActive(false);

        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[4];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
        CrowInstantiateObj = Instantiate(level_CrowPrefeb[4]);
        fpsController.enabled = true;
        RenderSettings.skybox = randomSkyBox();
    }


    public void Level_6()
    {
        DummyTarget.TotalNoOfCrow = 8;

        fpsController.enabled = false;
        player.transform.position = playerPosition[0].position;
        player.transform.LookAt(playerLookAt[0]);

        setDefault();

        env_1.SetActive(true);
        env_2.SetActive(false);
        env_3.SetActive(false);

        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[5];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;

        CrowInstantiateObj = Instantiate(level_CrowPrefeb[5]);
        fpsController.enabled = true;
        RenderSettings.skybox = randomSkyBox();
    }



    public void Level_7()
    {
        DummyTarget.TotalNoOfCrow = 10;

        fpsController.enabled = false;
        player.transform.position = playerPosition[0].position;
        player.transform.LookAt(playerLookAt[0]);
        setDefault();
        env_1.SetActive(false);
        env_2.SetActive(false);
        env_3.SetActive(true);
        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[5];

        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
        CrowInstantiateObj = Instantiate(level_CrowPrefeb[6]);
        fpsController.enabled = true;
        RenderSettings.skybox = randomSkyBox();
    }

    public void Level_8()
    {
        DummyTarget.TotalNoOfCrow = 11;

        fpsController.enabled = false;
        player.transform.position = playerPosition[6].position;
        player.transform.LookAt(playerLookAt[3]);
        setDefault();
        env_1.SetActive(true);
        env_2.SetActive(false);
        env_3.SetActive(false);

        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[5];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;

        CrowInstantiateObj = Instantiate(level_CrowPrefeb[7]);
        fpsController.enabled = true;
        RenderSettings.skybox = randomSkyBox();
    }

    public void Level_9()
    {
        DummyTarget.TotalNoOfCrow = 12;

        fpsController.enabled = false;
        player.transform.position = playerPosition[7].position;
        player.transform.LookAt(playerLookAt[6]);

        setDefault();

        env_1.SetActive(false);
        env_2.SetActive(true);
        env_3.SetActive(false);

        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[5];
        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;

        CrowInstantiateObj = Instantiate(level_CrowPrefeb[8]);
        fpsController.enabled = true;
        RenderSettings.skybox = randomSkyBox();
    }

    public void Level_10()
    {
        DummyTarget.TotalNoOfCrow = 15;

        fpsController.enabled = false;
        player.transform.position = playerPosition[5].position;
        player.transform.LookAt(playerLookAt[6]);
        setDefault();
        env_1.SetActive(false);
        env_2.SetActive(false);
        env_3.SetActive(true);
        GamePlayBtnHandler.TotalTimeGiven = LevelsTime[5];

        GameObject.Find("Text_killed").GetComponent<Text>().text = DummyTarget.noOfDeath + " / " + DummyTarget.TotalNoOfCrow;
        CrowInstantiateObj = Instantiate(level_CrowPrefeb[9]);
        fpsController.enabled = true;
        RenderSettings.skybox = randomSkyBox();
    }

    void setDefault(){
		audioSource.clip = gamePlaySound;
		PlaySound.BgMusicCheck();

		DummyTarget.noOfDeath = 0;

		FPSController.rotationX = 0;
		FPSController.rotationY = 0;
		FPSController.rotationXtemp = 0;
		FPSController.rotationYtemp = 0;
		FPSController.originalRotation = player.transform.localRotation;


		player.SetActive (true);
		Gun.Zooming = false;
		GamePlayBtnHandler.isComplete = false;
		GamePlayBtnHandler.isFail = false;
		GamePlayBtnHandler.isPause = false;
		GamePlayBtnHandler.isRectWork = true;
		
		env_3_camera.SetActive (false);

		canvas_menu.SetActive (false);
		canvas_gamePlay.SetActive (true);
		panel_GamePlay.SetActive (true);

		panel_fail.SetActive (false);
		panel_gamePause.SetActive (false);
		panel_complete.SetActive (false);
		panel_complete_last.SetActive (false);
		
		if (CrowInstantiateObj) {
			Destroy (CrowInstantiateObj);
		}
		

		Time.timeScale = 1;
		
		cancleInvokeRepeationgCrowSound ();
		crowSoundOnPlay ();
		
	}

	void OnApplicationPause(bool isPause)
	{
		PlaySound.BgMusicCheck ();
	}

	Material randomSkyBox(){
		return skyBox [UnityEngine.Random.Range (0, skyBox.Length)];
	}

	void crowSoundOnPlay(){
		PlaySound.instance.InvokeRepeating ("PlayCrowSound_1", UnityEngine.Random.Range (2, 5), UnityEngine.Random.Range (5, 8));
		PlaySound.instance.InvokeRepeating ("PlayCrowSound_2", UnityEngine.Random.Range (4, 8), UnityEngine.Random.Range (7, 15));
	}

	void cancleInvokeRepeationgCrowSound(){
		if (PlaySound.instance.IsInvoking ()) {
			PlaySound.instance.CancelInvoke ();
		}
	}

	void hide_menuBanner()
	{

	}
	
	void show_mediation()
	{
        if (!isAdshow)
            return;

    }
}
