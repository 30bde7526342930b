/*
 * Game-over menu: draws a banner texture and two buttons, one that zeroes DummyTarget.score and
 * loads scene 0 and one that quits the application.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour {
		public static int score;							
							public Texture menu;
							public Texture quite;
							public Texture texture;

	void Start () {
	
	}
	

	void Update () {
	
	}
	
	void OnGUI(){
        GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height * 0.05f, Screen.width * 0.6f, Screen.height * 0.2f), texture);

       
        // Integer division sets x: at width 800, 800/20*16 = 640, so the button starts at 160, 20%
        // in; the quit button sits at 60%.
        if (GUI.Button(new Rect((Screen.width - Screen.width / 20 * 16), (Screen.height - Screen.height / 20 * 10), Screen.width / 4, Screen.height / 3), menu, "play")){
			print ("start");
			DummyTarget.score=0;
			Application.LoadLevel(0);
        }

        if (GUI.Button(new Rect((Screen.width - Screen.width / 20 * 8), (Screen.height - Screen.height / 20 * 10), Screen.width / 4, Screen.height / 3), quite, "Quite")){
            print ("quite");
				Application.Quit();
        }

	}
}
