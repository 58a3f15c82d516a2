/*
 * Sets the orthographic camera size to 7.95 on screens narrower than 1:2, such as 9:19.5.
 */
using UnityEngine;

public class DetectDevice : MonoBehaviour
{
	Camera cam;

    void Start()
    {
		cam = GetComponent<Camera>();

		Debug.Log("Android");
		Debug.Log(cam.aspect);

		if (cam.aspect < 0.5f)
		{
			cam.orthographicSize = 7.95f;
		}

    }

  
}
