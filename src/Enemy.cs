/*
 * Makes an object wander the ground plane. Each frame it crossfades to "Run", faces a target point
 * and moves toward it at Speed units per second. A frame countdown picks a new random point, x and
 * z from -200 to 199, after 100 to 499 frames.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

	public Transform Myself;

	public AudioClip[] footstepSound;

	public Vector3 targetPosition;
	public float Speed = 3;
	public int timethink;

	// Use this for initialization
	void Start () {
		Myself.GetComponent <Animation> ().CrossFade("Run", 0.3f);
	}
	
	// Update is called once per frame
	void Update () {
		Myself.GetComponent <Animation> ().CrossFade("Run", 0.3f);
		if (timethink <= 0) {
			targetPosition = new Vector3 (Random.Range (-200, 200), 0, Random.Range (-200, 200));
			timethink = Random.Range (100, 500);
		} else {
			timethink--;
		}
		
		// Keeping the target at the object's own height stops LookAt from tilting it up or down.
		targetPosition.y = transform.position.y;
		transform.LookAt(targetPosition);
		transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
	}
}
