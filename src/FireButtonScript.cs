/*
 * Runs the in-level pause menu and round flow, with gamestate as 0 for playing, 1 for paused, 2
 * for game over and 3 for level passed. The pause button or Escape moves play to pause. A Timer
 * call 30 seconds after Start ends the round as passed or game over. OnGUI draws the panel for the
 * current gamestate, and its buttons reload scenes, where level levelTemp lives in scene
 * levelTemp+2. Score is copied from DummyTarget.score each Update, and the unlocked level count is
 * kept in PlayerPrefs under L2.
 */
using UnityEngine;

public class FireButtonScript : MonoBehaviour {
	/// <summary>
	/// Set to 0 in Awake and by every panel button, since each of them resumes play or leaves the
	/// scene.
	/// </summary>
	public int gamestate;
	public Texture Fire;
	public Texture Zoom;

	public Texture pause;
	public Texture resume;
	public Texture restart;
	public Texture mainmenu;
	public Texture nextlevel;

	public Texture pausebox;
	public Texture exitbox;
	public Texture nextlevelbox;

	private GunHanddle gunhandle;
	public static int gameend;
	public static int score;
	/// <summary>
	/// Unlocked level count, read from PlayerPrefs L2 in Start and changed only by Timer.
	/// </summary>
	public static int levelcount;
	/// <summary>
	/// Static, so it keeps its value across scene reloads; Next Level increments it before loading
	/// the next scene.
	/// </summary>
	public static int levelTemp;
	public static bool isAddShown;

	void Start () {
        // Invoke counts scaled time, so a frozen pause also stops this 30 second countdown.
        Invoke("Timer", 30);
	levelcount=PlayerPrefs.GetInt ("L2");
	isAddShown = false;
	}
	void Awake(){
		gamestate = 0;
	gunhandle= GetComponent <GunHanddle>();
}
	
	void OnGUI(){
		// Both score copies are zeroed before loading scene 2, so this check does not fire again
		// on the next repaint.
		if(score>=1000){
                       
			score=DummyTarget.score=0;
			gamestate=0;
			print ("Score value is:" +score);
			Application.LoadLevel(2);
                    
		}
		
		// The pause button is drawn only while playing, and time freezes 0.4 s later through
		// timeScaleZero rather than at once.
		if (gamestate == 0 && GUI.Button(new Rect((Screen.width-Screen.width/20*3), (Screen.height-Screen.height/20*19), Screen.width/4, Screen.height/6), pause ,"pause")){
            Invoke("timeScaleZero", 0.4f);
		isAddShown = true;
		gamestate=1;
		guimain.soundcheck=0;
		}
		
		if(gamestate==1){
			Graphics.DrawTexture(new Rect(Screen.width*0.15f,Screen.height*0.25f,Screen.width*0.65f,Screen.height*0.5f), pausebox);
			guimain.soundcheck=1;
			if (!isAddShown) {
				isAddShown = true;
			}
			if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.55f, Screen.width/6, Screen.height/4), resume ,"resume")){
				// Cancelling the pending timeScaleZero stops a resume pressed within 0.4 s of
				// pausing from being frozen again.
				CancelInvoke("timeScaleZero");
				Time.timeScale=1;
				gamestate=0;
				isAddShown = false;
				}	
			if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.55f, Screen.width/6, Screen.height/4), restart ,"restart")){
				DummyTarget.score=0;
				// timeScale goes back to 1 because a pause or Timer may have left it at 0.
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
		if(gamestate==2){
			Graphics.DrawTexture(new Rect(Screen.width*0.15f,Screen.height*0.25f,Screen.width*0.65f,Screen.height*0.5f), exitbox);
			if (!isAddShown) {
				isAddShown = true;
			}
			guimain.soundcheck=1;
			
			if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.55f, Screen.width/6, Screen.height/4), mainmenu ,"mainmenu")){
				DummyTarget.score=0;
				Application.LoadLevel(0);
				Time.timeScale=1;
				gamestate=0;
			}	
			
			if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.55f, Screen.width/6, Screen.height/4),restart ,"restart")){
				DummyTarget.score=0;
				Application.LoadLevel(levelTemp+2);
				Time.timeScale=1;
				gamestate=0;
}
			
			
			
		}

		if(gamestate==3){
			Graphics.DrawTexture(new Rect(Screen.width*0.15f,Screen.height*0.25f,Screen.width*0.65f,Screen.height*0.5f), nextlevelbox);
			if (!isAddShown) {
				isAddShown = true;
			}
			guimain.soundcheck=1;
			
			if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.55f, Screen.width/6, Screen.height/4), restart ,"restart")){
				print ("replay");
				DummyTarget.score=0;
				Application.LoadLevel(levelTemp+2);
				Time.timeScale=1;
				gamestate=0;
			}	
			
			if(GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.55f, Screen.width/6, Screen.height/4),nextlevel ,"Next Level")){
				print ("Next Level");
				// Stores the unlock count that Timer already worked out, before levelTemp moves
				// on.
				PlayerPrefs.SetInt ("L2", levelcount);
				
				PlayerPrefs.Save ();
				
				DummyTarget.score =0;
				// Incrementing first makes the load go to the next level's scene, e.g. from
				// levelTemp 1 to 2, which is scene 4.
				levelTemp++;
				Application.LoadLevel(levelTemp+2);
				Time.timeScale=1;
				gamestate=0;
				}
		}
}
	
	void Update () {
		
		
		if(Input.GetKeyDown (KeyCode.Escape)){
            // Escape pauses only while playing at full speed and resumes only after timeScaleZero
            // has frozen time; a press during the 0.4 s gap does nothing.
            if (gamestate == 0 && Time.timeScale == 1) { Invoke("timeScaleZero", 0.4f); isAddShown = true; gamestate = 1; guimain.soundcheck = 0; }
			else if(gamestate==1 && Time.timeScale==0){ 
				gamestate=0;
				guimain.soundcheck=1;
				Time.timeScale=1;
				isAddShown = false;
			}
		}
		// Pins this object to a fixed local position every frame, undoing any movement.
		transform.localPosition=new Vector3(21.59777f,4.59777f,23.9182f);	
			
		score =  DummyTarget.score ;
}

    void Timer()
    {
        // At most one branch runs, and only once the current level has reached the unlocked count;
        // e.g. levelcount 1, levelTemp 1 and score 150 give levelcount 2.
        if (levelcount == 0 && score > 120 && levelTemp >=levelcount)
        {
            levelcount = 1;
        }
        else if (levelcount == 1 && score > 140 && levelTemp >= levelcount)
        {
            levelcount = 2;
        }
        else if (levelcount == 2 && score > 190 && levelTemp >= levelcount)
        {
            levelcount = 3;
        }
        else if (levelcount >= 3 && score > 190 && levelTemp >= levelcount)
        {
            levelcount = 4;
        }
        // Saved on every call, even when no branch changed the count.
        PlayerPrefs.SetInt("L2", levelcount);

        PlayerPrefs.Save();



        // The pass needs more than 120, 140, 190 or 190 points for levels 0 to 3. Any other
        // level, or a lower score, ends in game over.
        if (levelTemp == 0 && score > 120)
        { Time.timeScale = 0; gamestate = 3; }
        else if (levelTemp == 1 && score > 140)
        { Time.timeScale = 0; gamestate = 3; }
        else if (levelTemp == 2 && score > 190)
        { Time.timeScale = 0; gamestate = 3; }
        else if (levelTemp == 3 && score > 190)
        { Time.timeScale = 0; gamestate = 3; }

        else
        {
            Time.timeScale = 0;
            gamestate = 2;
        }

    }
    /// <summary>
    /// Deferred target of both pause paths; it also sets guimain.soundcheck to 0.
    /// </summary>
    void timeScaleZero()
    {
        Time.timeScale = 0;
        guimain.soundcheck = 0;
    }
}
