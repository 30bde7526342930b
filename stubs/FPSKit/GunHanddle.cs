// Stand-in for the FPS kit's gun handler: fires the gun in use and steps its scope.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public GameObject bullet;
	public Transform muzzle;
	float nextFire;

	public void Shoot()
	{
		Gun gun = Gun.instancegun;
		if (Time.time < nextFire) return;
		nextFire = Time.time + gun.fireRate;
		GameObject shot = Instantiate(bullet);
		shot.transform.position = muzzle.position + muzzle.forward;
		shot.transform.rotation = muzzle.rotation;
		AudioSource.PlayClipAtPoint(gun.shotSound, muzzle.position);
	}

	// Zooming on and one step in, up to the gun's deepest step, then out again.
	public void Zoom()
	{
		Gun gun = Gun.instancegun;
		if (gun.IndexZoom < gun.maxZoom)
		{
			Gun.Zooming = true;
			gun.IndexZoom++;
		}
		else
		{
			gun.IndexZoom = 0;
			Gun.Zooming = false;
		}
	}
}
