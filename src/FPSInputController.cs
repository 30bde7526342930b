/*
 * Reads player input every frame and passes it to the FPSController motor and the GunHanddle on
 * the same object. Two input paths are picked by PlayerPrefs flags: touch regions built in Start,
 * and gamepad axes and buttons. Both paths run in the same frame when both flags are 1. Awake
 * fetches the components before Start builds the touch rects. The gamepad's vertical axis steps
 * the gun's zoom index one level per push, guarded by a latch field.
 */
using UnityEngine;

[RequireComponent (typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
	//input gun Hanlder
	GunHanddle gunHanddle;
	
	FPSController FPSmotor;

	TouchScreenVal touchMove;
	TouchScreenVal touchAim;
	TouchScreenVal touchShoot;
	TouchScreenVal touchZoom;
	
	
	/// <summary>
	/// Zoom latch: each stick push that changes zoom clears it, and it is set again only when y
	/// reads exactly 0 or changezoomval runs, so holding the stick gives one step.
	/// </summary>
	bool canzoomvaluecange;
	public GameObject fpscam;
	
	void Start()
	{
		canzoomvaluecange = true;
		Application.targetFrameRate = 60;
		// Rects are in pixels from the screen size at Start, so later resolution changes are not
		// picked up; touchMove and touchAim share one area. On a 1920-wide screen touchShoot
		// starts at x 1536 and is 384 wide.
		touchMove = new TouchScreenVal (new Rect (Screen.width / 8.8f, 0, Screen.width / 1.5f, Screen.height / 1.3f));  
		touchAim = new TouchScreenVal (new Rect (Screen.width/ 8.8f, 0, Screen.width / 1.5f, Screen.height / 1.3f));     
		touchShoot=new TouchScreenVal (new Rect (Screen.width*0.8f, 0, Screen.width * 0.2f, Screen.height * 0.33f)); 
		touchZoom =new TouchScreenVal (new Rect (Screen.width*0.8f, Screen.height*0.4f, Screen.width * 0.2f, Screen.height * 0.3f)); 

	}
	
	void Awake () 
	{
		// connect to the controller
		FPSmotor= GetComponent<FPSController>();
		gunHanddle=GetComponent<GunHanddle>();
		
	}
	
	void Update () 
	{
		print ("touchControl: "+PlayerPrefs.GetInt ("touchControl")+" GamePadActive: "+PlayerPrefs.GetInt("GamePadActive"));	
		
		
		if (PlayerPrefs.GetInt("touchControl")==1) 
		{
			// One touchMove region feeds both aiming (drag) and movement (touch direction).
			Vector2 moveAim = touchMove.OnDragDirection(true);	
			
		    FPSmotor.Aim(moveAim);
			
			Vector2 moveTouchVector = touchMove.OnTouchDirection(false);
			FPSmotor.Move( new Vector3(moveTouchVector.x,  0, moveTouchVector.y) );

			FPSmotor.Jump( Input.GetButton("Jump") );
			
			
			if( touchShoot.OnTouchPress() )
				gunHanddle.Shoot();
			
			// Touch zoom is ignored while weaponNumber is 0.
			if (touchZoom.OnTouchPress() && ShopController.weaponNumber!=0)
				gunHanddle.Zoom ();
			
			
		}
		
		if (PlayerPrefs.GetInt ("GamePadActive")==1) 
		{
			
			float x= Input.GetAxisRaw("X axis");	
			float y= Input.GetAxisRaw("Y axis");
			// PlayerPrefs.GetFloat returns 0 for a missing "sensvalue" key, which leaves stick aim
			// at zero.
			float  thirdAxis=Input.GetAxisRaw("3rd axis")   * PlayerPrefs.GetFloat("sensvalue");
			float  fourthAxis=Input.GetAxisRaw("4th axis")  * PlayerPrefs.GetFloat("sensvalue");
			float  fifthAxis=Input.GetAxisRaw("5th axis");
			float  sixthAxis=Input.GetAxisRaw("6th axis");
			
			// With gyro aim on, the right stick does not aim at all.
			if (PlayerPrefs.GetInt ("useGyroAsAimGamePad")==0) 
			{
				GetComponent<GyroController>().enabled=false;
				FPSmotor.Aim(new Vector2(thirdAxis,fourthAxis));
			}
			else
				GetComponent<GyroController>().enabled=true;
			
			if (Input.GetButton("joystick button 5") || Input.GetButton("joystick button 7")  || Input.GetButton("joystick button 0") )
				gunHanddle.Shoot();

			
			if (y==0)
				canzoomvaluecange =true;
			
		    // Pushing up lowers IndexZoom by one, and each change returns from Update at once.
		    // Zooming is cleared only on a push made when the index is already 0. Example with
		    // weapon 3 at index 2: push gives 1, release and push gives 0, a third push sets
		    // Zooming false.
		    if (y > 0.1f &&  canzoomvaluecange && ShopController.weaponNumber !=0)
			{
			canzoomvaluecange=false;
				if (ShopController.weaponNumber==1 )
				{ 
					if (	Gun.instancegun.IndexZoom==1)
					{
						Gun.instancegun.IndexZoom =0;
						return;
					}
				}
				else if (ShopController.weaponNumber==2 )
				{ 
					if ( Gun.instancegun.IndexZoom==1)
				{
					Gun.instancegun.IndexZoom =0;
					return;
				}
				if (Gun.instancegun.IndexZoom==2)
				{
					Gun.instancegun.IndexZoom =1;
					return;
				}

				}
				
				else if (ShopController.weaponNumber==3)
				{ 
					if ( Gun.instancegun.IndexZoom==3 )
				{
					Gun.instancegun.IndexZoom =2;
					return;
				}
				
				if (Gun.instancegun.IndexZoom==2)
				{
					Gun.instancegun.IndexZoom =1;
					return;
				}
				
				if (Gun.instancegun.IndexZoom==1)
				{
					Gun.instancegun.IndexZoom =0;
					return;
				}
				}	
				
				
				
				
				if (Gun.instancegun.IndexZoom==0)
				{
					Gun.Zooming = false;
					return;
				}
				
			}
			
			// Pushing down sets Zooming true, then raises IndexZoom up to a cap of 1, 2 or 3 for
			// weapons 1, 2 and 3. At the cap the index stays put.
			if (y < -0.1f && canzoomvaluecange  && ShopController.weaponNumber  !=0)
			{
			Gun.Zooming = true;
				canzoomvaluecange=false;
				if (ShopController.weaponNumber==1 )
				{ 
					if (	Gun.instancegun.IndexZoom==0)
					{
						Gun.instancegun.IndexZoom =1;
						return;
					}
				}
				else if (ShopController.weaponNumber==2 )
				{ 
					if ( Gun.instancegun.IndexZoom==0)
					{
						Gun.instancegun.IndexZoom =1;
						return;
					}
					if (Gun.instancegun.IndexZoom==1)
					{
						Gun.instancegun.IndexZoom =2;
						return;
					}
					
				}
				
				else if (ShopController.weaponNumber==3)
				{ 
					if ( Gun.instancegun.IndexZoom==0 )
					{
						Gun.instancegun.IndexZoom =1;
						return;
					}
					
					if (Gun.instancegun.IndexZoom==1)
					{
						Gun.instancegun.IndexZoom =2;
						return;
					}
					
					if (Gun.instancegun.IndexZoom==2)
					{
						Gun.instancegun.IndexZoom =3;
						return;
					}
				}	
				
			}
			
			
			

			
		}
		

		  
	}
	
	/// <summary>
	/// Re-arms the zoom latch, the same effect as the stick returning to 0.
	/// </summary>
	private void changezoomval()
	{
		canzoomvaluecange=true;
	}
		
	

}
