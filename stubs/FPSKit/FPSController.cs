// Stand-in for the FPS kit's player controller: aims the view, walks and jumps.
using UnityEngine;

public class FPSController : MonoBehaviour
{
	public static float rotationX, rotationY, rotationXtemp, rotationYtemp;
	public static Quaternion originalRotation = Quaternion.identity;
	public float sensitivity = 2, speed = 5, jumpSpeed = 5, gravity = 10;
	float fallSpeed, groundY;
	bool airborne;

	public void Aim(Vector2 delta)
	{
		rotationX += delta.x * sensitivity;
		rotationY = Mathf.Clamp(rotationY + delta.y * sensitivity, -60, 60);
		transform.localRotation = originalRotation * Quaternion.AngleAxis(rotationX, Vector3.up) * Quaternion.AngleAxis(-rotationY, Vector3.right);
	}

	public void Move(Vector3 direction)
	{
		Vector3 step = transform.rotation * direction;
		step.y = 0;
		if (step.magnitude > 1) step = step.normalized;
		transform.position = transform.position + step * speed * Time.deltaTime;
	}

	public void Jump(bool jump)
	{
		if (!jump || airborne) return;
		airborne = true;
		groundY = transform.position.y;
		fallSpeed = -jumpSpeed;
	}

	void Update()
	{
		if (!airborne) return;
		Vector3 p = transform.position;
		fallSpeed += gravity * Time.deltaTime;
		p.y -= fallSpeed * Time.deltaTime;
		if (p.y <= groundY) { p.y = groundY; airborne = false; }
		transform.position = p;
	}
}
