/*
 * Reads six raw gamepad axes from Update every frame and tests each against a dead zone. The left
 * stick uses 0.30 in either direction and the right stick uses 0.1. The right-stick branches are
 * also checked against the playwithgamepadandgyro preference being 1.
 */
using UnityEngine;
public class JoystickControlsNew: MonoBehaviour {
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
        GamePadControls();
    }
   	void GamePadControls () {  
    // GetAxisRaw skips input smoothing, so a stick held at 0.25 on h stays inside the 0.30 band
    // and takes neither branch.
    float h = Input.GetAxisRaw ("X axis");
    float v = Input.GetAxisRaw ("Y axis");  
    float r_x = Input.GetAxisRaw ("3rd axis");
    float r_y = Input.GetAxisRaw ("4th axis");

    float flying_move_up = Input.GetAxisRaw ("5th axis");
    float flying_move_down = Input.GetAxisRaw ("6th axis");


    if (h > 0.30f) {


    } else if (h < -0.30f) {
    
      } 


    if (v > 0.30f) {
    
      
    } else if (v < -0.30f) {
       
   }

    // The right stick uses a narrower dead zone: 0.15 counts as moved here but would not on the
    // left stick.
    if (r_x > 0.1f || r_x < -0.1f) {
      if (PlayerPrefs.GetInt ("playwithgamepadandgyro") == 1) {
       
      }
    } else { 
          
    if (PlayerPrefs.GetInt ("playwithgamepadandgyro") == 1) {
       
      }
    }

     {
    if (r_y > 0.1f || r_y < -0.1f) {
      if (PlayerPrefs.GetInt ("playwithgamepadandgyro") == 1) {
       
      }
    } else { 
          
    if (PlayerPrefs.GetInt ("playwithgamepadandgyro") == 1) {
       
      }
    }
        }
    }
}
