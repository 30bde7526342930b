using UnityEngine;

/// <summary>
/// Holds one button animation clip, set in the Inspector.
/// </summary>
public class changeBtnAnim : MonoBehaviour 
{
	public	AnimationClip	clip_1;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
