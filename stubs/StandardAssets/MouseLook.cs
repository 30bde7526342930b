// Stand-in for Unity's standard-assets MouseLook: turns its transform with the mouse axes while enabled.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
	public float sensitivityX = 15, sensitivityY = 15;

	void Update()
	{
		transform.Rotate(new Vector3(-Input.GetAxisRaw("Mouse Y") * sensitivityY, Input.GetAxisRaw("Mouse X") * sensitivityX, 0));
	}
}
