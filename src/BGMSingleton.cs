/*
 * Keeps one background music player alive across scene loads and moves through the bgm array
 * automatically. A stopped track counts as finished unless the pause flag is set.
 */
using UnityEngine;

public class BGMSingleton : MonoBehaviour
{
	public static BGMSingleton bGMSingleton;

	public AudioSource[] bgm;
	public int trackNumber;


	bool paused = false;

	#region Singleton
	// Checked in Awake, before any other script's Start looks this object up by its tag.
	void Awake()
	{
		if (bGMSingleton == null)
		{
			DontDestroyOnLoad(this.gameObject);
			bGMSingleton = this;
			if (paused == false)
			{
				bgm[trackNumber].Play();
			}
		}
		else if (bGMSingleton != this)
		{
			Destroy(this.gameObject);
		}
	}
	#endregion

	//next track:
	void Update()
	{
		// isPlaying is false both when a clip ends and when it is paused, so the paused flag tells
		// the two apart.
		if (!bgm[trackNumber].isPlaying && !paused)
		{
			if (trackNumber < bgm.Length)
			{
				trackNumber++;
				// Wraps past the end: with three tracks, 2 becomes 3 and then 0.
				if (trackNumber == bgm.Length)
				{
					trackNumber = 0;
				}
			}

			if (!paused)
			{
				bgm[trackNumber].Play();
			}
		}
	}

	public void ChangePause()
	{
		if (bgm[trackNumber].isPlaying)
		{
			bgm[trackNumber].Pause();
			paused = true;
		}
		else if (!bgm[trackNumber].isPlaying)
		{
			bgm[trackNumber].Play();
			paused = false;
		}
	}

}
