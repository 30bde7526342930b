/*
 * A MonoBehaviour holding enemy and collider references; its only behaviour is logging a message
 * on collision.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ActivateEnemies : MonoBehaviour {

	//Global Var
	[HideInInspector]
	public GameObject[] enemies;
	[HideInInspector]
	public bool isFirstTimeFly;
	
	public bool destroy = true;

	public BoxCollider boxCollider;

	void OnCollisionEnter(Collision col){
		
		print ("Box on Collision");
	
	}

   
}
