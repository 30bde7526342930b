/*
 * Handles one bird's death. A bullet entering the trigger marks it dead. The next Update then
 * turns on gravity, swaps its fly or idle animation for a death animation, adds to the score and
 * kill count, refreshes the "Text_killed" label and schedules the Target for destruction. The
 * counters are static, so they and the label cover every bird.
 */
using UnityEngine;
using UnityEngine.UI;

public class DummyTarget : MonoBehaviour {
	public GameObject Target ;
	/// <summary>
	/// The Target's pose is captured in Start and restored by the else branch of Update.
	/// </summary>
	private Vector3 positionTemp ;
	private	Quaternion rotationTemp ;
	private float timeTemp ;
	/// <summary>
	/// Set once Update has handled a death, so the death block does not rerun until Update clears
	/// it.
	/// </summary>
	private bool hited = false ;
	public static int score ;
	public static int noOfDeath ;
	public static int TotalNoOfCrow = 0;
	public bool isDead ;
	private int deathCounted = 0;
	public static int gameend = 0;
	public bool flyBird;
	public bool MoveWhenHit;
	/// <summary>
	/// On a MoveWhenHit bird, the first bullet sets this and only moves the bird to its next patrol
	/// point; the second bullet kills it.
	/// </summary>
	private bool isMoveWhenHit=false;
	void Start () {
		if (Target) {
			positionTemp = Target.transform.position ;
			rotationTemp = Target.transform.rotation ;
		}
		timeTemp = Time.time ;
		// While the menu canvas is active, the kill label is left untouched.
		if(GameController.instance.canvas_menu.activeSelf)
		{

		}
		else
		{
			// The label reads kills over total, so 3 kills of 10 birds shows "3 / 10".
			GameObject.Find ("Text_killed").GetComponent<Text> ().text = noOfDeath + " / " + TotalNoOfCrow;
		}
	}
	
	void Update () {
		if (Target) {
			if (hited == false) {
				if (isDead) {
					hited = true ;
					timeTemp = Time.time ;
					transform.GetComponent<Rigidbody>().useGravity = true;
					// The death clip depends on the clip now playing: "fly" and "idle2" lead to
					// the in-air fall, and "idle1" and "idle3" to the grounded death. Any other
					// clip keeps playing.
					if (GetComponent<Animation> ().IsPlaying ("fly")) {
						GetComponent<Animation> ().Stop ("fly");
						GetComponent<Animation> ().Play ("inAirDeathGoToFall");
					} else if (GetComponent<Animation> ().IsPlaying ("idle1")) {
						GetComponent<Animation> ().Stop ("idle1");
						GetComponent<Animation> ().Play ("groundedDeath");
					} else if (GetComponent<Animation> ().IsPlaying ("idle2")) {
						GetComponent<Animation> ().Stop ("idle2");
						GetComponent<Animation> ().Play ("inAirDeathGoToFall");
					} else if (GetComponent<Animation> ().IsPlaying ("idle3")) {
						GetComponent<Animation> ().Stop ("idle3");
						GetComponent<Animation> ().Play ("groundedDeath");
					}
					// deathCounted makes the +25 score and the kill count happen once per bird, even if
					// the bird is hit again.
					if(deathCounted==0)
					{
						score += 25;
						noOfDeath++;
						deathCounted = 1;
						GameObject.Find ("Text_killed").GetComponent<Text> ().text = noOfDeath + " / " + TotalNoOfCrow;
					}
					// Destroys the Target 10 seconds after the death is handled.
					Invoke("DestroyBird",10f);
				}
			}
			else {
				if (Time.time > timeTemp + 1000 * Time.timeScale) {
					Target.transform.position = positionTemp ;
					Target.transform.rotation = rotationTemp ;
					hited = false ;
				}
			}
		}
	}
	void DestroyBird(){
		Destroy (Target);
	}
	void OnTriggerEnter(Collider other)
	{
		// Only colliders named as instantiated copies of the bullet prefab count as hits.
		if (other.name == "AS_Bullet(Clone)") {
			if (MoveWhenHit == false) {
				isDead = true;
				if (flyBird != true) {
					// Grounded birds have changeAnim disabled and flying birds have PatrolBehavior
					// disabled.
					gameObject.GetComponent <changeAnim> ().enabled = false;
				}
				if (flyBird == true) {
					gameObject.GetComponent <PatrolBehavior> ().enabled = false;
				}
				Destroy (other.gameObject);
				PlaySound.instance.PlayDeathSound ();

			} else {
				if(!isMoveWhenHit)
				{
					print("!IsMoveWhenHit");
					isMoveWhenHit=true;

					gameObject.GetComponent <PatrolBehavior>().moveNextPoint();


				}
				else
				{
				isDead = true;
				if (flyBird != true) {
					gameObject.GetComponent <changeAnim> ().enabled = false;
				}
				if (flyBird == true) {
					gameObject.GetComponent <PatrolBehavior> ().enabled = false;
				}
				Destroy (other.gameObject);
				PlaySound.instance.PlayDeathSound ();
				}

			}
		} else if (other.tag == "terrain") {
			// Any collider tagged "terrain" destroys the Target after 4 seconds, dead or not.
			Invoke("DestroyBird",4f);
		}
	}

}
