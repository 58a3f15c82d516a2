/*
 * Play/pause button for the shared BGMSingleton. Clicks go through the singleton's ChangePause,
 * which also records the paused flag, and the icon is then refreshed from whether the current
 * track is playing.
 */
using UnityEngine;

public class BGMPlayPause : MonoBehaviour
{

	public SpriteRenderer mute;
	SpriteRenderer play;
	BGMSingleton bGMScript;


	// Use this for initialization
	void Start()
	{
		if(GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>() != null)
		{
			bGMScript = GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>();
		}
		play = GetComponent<SpriteRenderer>();

		CheckPause();
	}

	void OnMouseDown()
	{
		// Calling the singleton's method instead of pausing the clip directly keeps its Update
		// from treating the pause as a finished track.
		bGMScript.ChangePause();
		CheckPause();
	}

	void CheckPause()
	{
		// The mute sprite shows while music plays, and the play sprite shows while it does not.
		if (bGMScript.bgm[bGMScript.trackNumber].isPlaying)
		{
			play.enabled = false;
			mute.enabled = true;
			Debug.Log("track is playing ");
		}

		else if (!bGMScript.bgm[bGMScript.trackNumber].isPlaying)
		{
			play.enabled = true;
			mute.enabled = false;
			Debug.Log("track is disabled ");
		}
	}

	void ChangePause()
	{
		if (bGMScript.bgm[bGMScript.trackNumber].isPlaying)
		{
			bGMScript.bgm[bGMScript.trackNumber].Pause();
		}
		else if (!bGMScript.bgm[bGMScript.trackNumber].isPlaying)
		{
			bGMScript.bgm[bGMScript.trackNumber].Play();
		}
	}

}
