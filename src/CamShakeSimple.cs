/*
 * On each collision, jitters the camera vertically every 0.01 seconds for 0.3 seconds, scaled by
 * impact speed. It then restores the position saved in Start.
 */
using UnityEngine;

public class CamShakeSimple : MonoBehaviour
{

	Vector3 originalCameraPosition;
	private float shakeAmt;

	public Camera mainCamera;

	void Start()
	{
		originalCameraPosition = mainCamera.transform.position;
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		// An impact at 10 units per second gives 0.01, so each step moves y by up to ±0.01.
		shakeAmt = coll.relativeVelocity.magnitude * 0.001f;
		InvokeRepeating("CameraShake", 0, 0.01f);
		Invoke("StopShaking", 0.3f);
	}


	void CameraShake()
	{
		if (shakeAmt > 0)
		{
			float quakeAmt = Random.value * shakeAmt * 2 - shakeAmt;
			Vector3 cameraPosition = mainCamera.transform.position;
			cameraPosition.y += quakeAmt; // can also add to x and/or z
			mainCamera.transform.position = cameraPosition;
		}
	}

	void StopShaking()
	{
		// Cancelling by name stops every repeat, including ones started by earlier hits.
		CancelInvoke("CameraShake");
		mainCamera.transform.position = originalCameraPosition;
	}

}
