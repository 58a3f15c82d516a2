using UnityEngine;

public class CamShakeOnBombExplosion : MonoBehaviour
{

	Vector3 originalCameraPosition;
	private float shakeAmt;
	public Camera mainCamera;
	public float shakeControl;

	/// <summary>
	/// The shake is triggered when the explosion carrying this script starts; the bomb itself is
	/// destroyed at once, and its invokes with it.
	/// </summary>
	void Start()
    {
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		// Captured at start; the camera snaps back here when shaking stops.
		originalCameraPosition = mainCamera.transform.position;
		StartShaking();
    }


	void StartShaking()
	{
		// e.g. a shakeControl of 10 gives offsets within ±0.025 units.
		shakeAmt = shakeControl * 0.0025f;

		InvokeRepeating("CameraShake", 0, 0.01f);
		Invoke("StopShaking", 0.3f);
		
	}

	void CameraShake()
	{
		if (shakeAmt > 0)
		{
			// Uniform in [-shakeAmt, shakeAmt], applied to x on each 0.01 s tick.
			float quakeAmt = Random.value * shakeAmt * 2 - shakeAmt;
			Vector3 cameraPosition = mainCamera.transform.position;
			cameraPosition.x += quakeAmt;
			mainCamera.transform.position = cameraPosition;
		}
	}

	void StopShaking()
	{
		CancelInvoke("CameraShake");
		mainCamera.transform.position = originalCameraPosition;
	}

}
