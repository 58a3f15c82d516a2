/*
 * Each click toggles global volume between 0 and 1, then shows either this object's sprite or the
 * mute sprite to match.
 */
using UnityEngine;

public class AudioMutePause : MonoBehaviour
{

	public SpriteRenderer volumeMute;
	SpriteRenderer volumeOn;
	
	void Start()
	{
		volumeOn = GetComponent<SpriteRenderer>();
		CheckVolume();
	}

	void OnMouseDown()
	{
		// The volume changes first so that CheckVolume shows the new state.
		ChangeVolume();
		CheckVolume();
	}

	void CheckVolume()
	{
		if(AudioListener.volume <= 0)
		{
			volumeOn.enabled = false;
			volumeMute.enabled = true;
		}
		else if(AudioListener.volume > 0)
		{
			volumeOn.enabled = true;
			volumeMute.enabled = false;
		}
	}

	void ChangeVolume()
	{
		if (AudioListener.volume <= 0)
		{
			AudioListener.volume = 1;
		}
		else if (AudioListener.volume > 0)
		{
			AudioListener.volume = 0;
		}
	}

}
