// Stand-in for the FPS kit's gun: the gun in use, its fire rate and its scope.
using UnityEngine;

public class Gun : MonoBehaviour
{
	public static Gun instancegun;
	public static bool Zooming;
	public int IndexZoom, maxZoom;
	public float fireRate = 0.5f, normalFOV = 60;
	public AudioClip shotSound;
	public Camera fpsCamera;

	void OnEnable()
	{
		instancegun = this;
	}

	void Update()
	{
		if (instancegun == this)
			fpsCamera.fieldOfView = Zooming ? normalFOV / (IndexZoom + 2) : normalFOV;
	}
}
