/*
 * Arrow button that steps the shared BGMSingleton playlist back or forward, stopping the current
 * track before it starts the next one.
 */
using UnityEngine;
using UnityEngine.UI;

public class BGMAudioArrowButton : MonoBehaviour
{

	public bool leftArrow;
	BGMSingleton bGMScript;


	// Use this for initialization
	void Start()
	{
		if (GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>() != null)
		{
			bGMScript = GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>();
		}
	}

	void OnMouseDown()
	{
		if (leftArrow)
		{
			bGMScript.bgm[bGMScript.trackNumber].Stop();
			// Going left from track 0 wraps around to the last track.
			if (bGMScript.trackNumber == 0)
			{
				bGMScript.trackNumber = bGMScript.bgm.Length - 1;
				bGMScript.bgm[bGMScript.trackNumber].Play();
			}
			else if(bGMScript.trackNumber > 0)
			{
				bGMScript.trackNumber--;
				bGMScript.bgm[bGMScript.trackNumber].Play();
			}
			
		}
		if (!leftArrow)
		{
			bGMScript.bgm[bGMScript.trackNumber].Stop();
			// On the last track the right arrow only stops it; the singleton's Update then finds
			// nothing playing and, unless paused, wraps to track 0.
			if (bGMScript.trackNumber < bGMScript.bgm.Length - 1)
			{
				bGMScript.trackNumber++;
				bGMScript.bgm[bGMScript.trackNumber].Play();
			}
		}
	}

}
