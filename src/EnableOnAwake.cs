/*
 * Turns on this object's Image in Awake, so it shows even if it was disabled beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableOnAwake : MonoBehaviour {

	Image image;


	void Awake()
	{
		image = gameObject.GetComponent<Image>();

		image.enabled = true;
	}
}
