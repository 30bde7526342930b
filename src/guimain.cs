/*
 * Main menu: draws a title texture and skin-styled buttons to start the game in scene 1, open a
 * store page and toggle sound. statecheck 0 shows the menu and 1 shows the quit box, which Escape
 * opens. The quit box's second button resets statecheck and reloads scene 0. The static soundcheck
 * is shared with the in-level scripts, and the sound toggle mutes the audio source of
 * gui.instance. Load shows the handheld activity indicator before a scene load.
 */
using UnityEngine;

public class guimain : MonoBehaviour {

	public static int score;
	public static int levelcount;
	public Texture play;
	public Texture sound;
	public Texture more;
	public Texture share;
	public Texture exit;
	public Texture yesbutton;
	public Texture nobutton;
	public Texture texture;
	public Texture exitbox;

	public GUISkin ourSkin;
	public static int soundcheck;
	public int statecheck;

	void Start () {
		statecheck = 0;
		// Sound is set back to on each time the menu starts.
		soundcheck=1;
		levelcount=PlayerPrefs.GetInt ("L2");
	}
	
	void Update () {
		score =  DummyTarget.score ;
	
	}
	void OnGUI(){
		GUI.skin = ourSkin;
		GUI.DrawTexture(new Rect(Screen.width*0.05f, Screen.height*0.2f, Screen.width*0.6f, Screen.height*0.3f), texture);
		if (statecheck == 0) {
			// The buttons have no label; their look comes from ourSkin.customStyles by index.
			if (GUI.Button (new Rect (Screen.width * 0.06f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.4f), "", ourSkin.customStyles [1])) {
				print ("start");
				Load ();
				Application.LoadLevel (1);
			}

			if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.3f, Screen.width * 0.13f, Screen.height * 0.2f), "", ourSkin.customStyles [3])) {
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
			}

			// Only one sound button is drawn per pass, chosen by soundcheck, so the two can share
			// one rectangle.
			if (soundcheck == 1 && GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.5f, Screen.width * 0.13f, Screen.height * 0.2f), "", ourSkin.customStyles [4])) {
				soundcheck = 0;
				gui.instance.audioSource.mute=true;
			}
			if (soundcheck == 0 && GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.5f, Screen.width * 0.13f, Screen.height * 0.2f), "", ourSkin.customStyles [5])) {
				soundcheck = 1;
				gui.instance.audioSource.mute=false;
			}
		}
		if(statecheck==1){
			quitebox ();
		}
		// Escape is polled inside OnGUI, which can run more than once a frame; any of those passes
		// opens the quit box.
		if(Input.GetKeyDown(KeyCode.Escape)){
			statecheck=1;
		}
	}

	void quitebox () {
		GUI.DrawTexture(new Rect(Screen.width*0.2f, Screen.height*0.25f, Screen.width*0.6f, Screen.height*0.5f), exitbox);
		if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.1f), "", ourSkin.customStyles [6])) {
			print ("quite");
			Application.Quit ();
		}
		if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.1f), "", ourSkin.customStyles [7])) {
			print ("menu");
			statecheck=0;
			Load ();
			Application.LoadLevel (0);
		}
		
	}
	/// <summary>
	/// Starts the large Android activity indicator, which runs while the scene that follows loads.
	/// </summary>
	void Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
