/*
 * Each press of P inverts the enabled flag of both MouseLook components.
 */
using UnityEngine;

public class DisableMouse : MonoBehaviour
{
	public MouseLook mouse;
	public MouseLook fps;
	void Update () {

		if(Input.GetKeyDown(KeyCode.P))
			{
			mouse.enabled=!mouse.enabled;
			fps.enabled=!fps.enabled;
		}
	}
}
