/*
 * Logs a message for each collision this object receives.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeColorWithHitScript : MonoBehaviour {

	void OnCollisionEnter2D ()
	{
		Debug.Log("Collision happened");
	}
}
