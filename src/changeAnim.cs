/*
 * Cycles this object's animation clips in a loop, switching every repeatTime seconds after a
 * five-second delay, but only while its DummyTarget is not dead.
 */
using UnityEngine;

public class changeAnim : MonoBehaviour 
{
	public	int	repeatTime = 5;
	public	AnimationClip []anims;
	int	index;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () 
	{
		InvokeRepeating("ChangeAnim", 5, repeatTime);
	}
	
	void ChangeAnim()
	{
		if(gameObject.GetComponent<DummyTarget>().isDead==false)
		{
			transform.GetComponent<Animation>().Stop(anims[index].name);
			if(index<anims.Length-1)
			{
				index++;
			}
			else
			{
				index = 0;
			}
			transform.GetComponent<Animation>().Play(anims[index].name);
		}
	}
}
