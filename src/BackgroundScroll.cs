/*
 * Scrolls the material's texture sideways based on elapsed time; a speed of 0.1 gives an offset of
 * 1 after ten seconds.
 */
using UnityEngine;

public class BackgroundScroll : MonoBehaviour
{

	public float scrollSpeed;


	void Update()
	{
		Vector2 offset = new Vector2(Time.time * scrollSpeed, 0);
		GetComponent<Renderer>().material.mainTextureOffset = offset;
	}

}
