/*
 * Counts timeToDestroy down each frame and destroys this object when it reaches zero.
 */
using UnityEngine;

public class DestroyOverTime : MonoBehaviour
{

	public float timeToDestroy;


	void Update()
	{
		timeToDestroy -= Time.deltaTime;

		if (timeToDestroy <= 0)
		{
			Destroy(gameObject);
		}
	}

}
