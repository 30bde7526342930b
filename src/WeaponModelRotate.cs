using UnityEngine;

/// <summary>
/// Turns the shop model continuously for display.
/// </summary>
public class WeaponModelRotate : MonoBehaviour {

	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // One degree per frame around Y, so the turn speed follows the frame rate.
        transform.Rotate(new Vector3(0, -1, 0));
	}
}
