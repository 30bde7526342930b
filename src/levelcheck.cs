/*
 * Declares a component whose Start and Update methods do nothing.
 */
using UnityEngine;

public class levelcheck : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}
}
