using UnityEngine;

/// <summary>
/// Only logs trigger and collision entries to the console.
/// </summary>
public class collisionDetect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnTriggerEnter(Collider other)
	{
		print("OnTrigger Enter on CollisionDetect");
	}

	void OnCollisionEnter(Collision col)
	{
		print("Collision Detect on CollisionDetect");
	}
}
