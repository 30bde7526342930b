/*
 * Shows and stores the in-level score. Each Update copies DummyTarget.score, sets levelcheck and
 * saves a new best under PlayerPrefs S2. OnGUI writes the score and best into two GUIText labels
 * outside scenes 0 and 1, and draws a pause panel when gamestate is 1. The static instance lets
 * guimain reach the audio source to mute it.
 */
using UnityEngine;

public class gui : MonoBehaviour {

	int heighscore;

	public static int score;
	public static int levelcheck;

	public GameObject other;
	public AudioClip myClip;

	public int gamestate;
	public int soundcheck;
	public Texture resume;
	public Texture restart;
	public Texture mainmenu;
	public Texture pausebox;
	public static int levelTemp;
	public AudioSource audioSource;

	public static gui instance;
	void Start () {
		instance = this;
		gamestate = 0;
		soundcheck = guimain.soundcheck;
		if(Time.timeScale!=0 && soundcheck==1)
			InvokeRepeating("playsound",2.0f,20.0f);
		// The best label is found by tag once, and OnGUI uses it in level scenes.
		other = GameObject.FindGameObjectWithTag ("heighscore");

	
	}
	
	// Update is called once per frame

	void Update () {
		
		heighscore = PlayerPrefs.GetInt ("S2");

		score =  DummyTarget.score ;
		// E.g. 21 points gives levelcheck 1, while 20 gives 0.
		if (score > 20)
			levelcheck = 1;
		else
			levelcheck = 0;					
		// Saves only when the stored best is beaten, so S2 never goes down through this code.
		if(score>heighscore){					
			heighscore=score;							
			PlayerPrefs.SetInt ("S2", heighscore);
			
			PlayerPrefs.Save ();
		}

	}
	
	void OnGUI()
	{
		if (Application.loadedLevel != 0 && Application.loadedLevel != 1)
		{
			GetComponent<GUIText>().text = "Score : " + score;
			other.GetComponent<GUIText>().text = "Best : " + heighscore;

		}


		if (gamestate == 1) {
				if (gamestate == 1) {
					Graphics.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.25f, Screen.width * 0.65f, Screen.height * 0.5f), pausebox);

					if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.55f, Screen.width/6, Screen.height/4), resume ,"resume")){
						Time.timeScale=1;
						gamestate=0;
					}	
					if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.55f, Screen.width/6, Screen.height/4), restart ,"restart")){
						DummyTarget.score=0;
						// This levelTemp is gui's own static, separate from the one in
						// FireButtonScript.
						Application.LoadLevel(levelTemp+2);
						Time.timeScale=1;
						gamestate=0;
					}		
					if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.55f, Screen.width/6, Screen.height/4),mainmenu ,"mainmenu")){
						DummyTarget.score=0;
						Application.LoadLevel(0);
						Time.timeScale=1;
						gamestate=0;
					}	

				}
			}
		}
	void playsound()
	{	
		GetComponent<AudioSource>().PlayOneShot(myClip);
	}
}
