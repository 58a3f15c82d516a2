/*
 * Detects phone shakes by keeping a slowly smoothed copy of the accelerometer reading. Whenever
 * the raw reading jumps far enough from that copy, it calls the sibling TiltScript's ShakePhone.
 */
using UnityEngine;

public class AccelerometerScript : MonoBehaviour
{

	public TiltScript tiltScript;
	private float lowPassFilterFactor;
	public float shakeDetectionThreshold = 2.0f;
	private float accelerometerUpdateInterval = 1f / 60f;
	private float lowPassKernelWidthInSeconds = 1.0f;
	private Vector3 lowPassValue;

	// Use this for initialization
	void Start()
	{
		tiltScript = GetComponent<TiltScript>();
		// With the defaults this is 1/60 over 1, about 0.0167, so each frame moves the average
		// about 1.7% of the way toward the new reading.
		lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
		// The threshold is squared once so Update can compare it with sqrMagnitude and skip a
		// square root; 2 becomes 4.
		shakeDetectionThreshold *= shakeDetectionThreshold;
		lowPassValue = Input.acceleration;

	}

	void Update()
	{
		Vector3 acceleration = Input.acceleration;
		lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
		Vector3 deltaAcceleration = acceleration - lowPassValue;

		if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
		{
			tiltScript.ShakePhone();
		}
	}
}
