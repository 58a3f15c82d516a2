/*
 * Toggles global audio between silent and a remembered level on each click, and keeps the
 * Animator's VolumeOn flag matching the result.
 */
using UnityEngine;

public class AudioMuteAll : MonoBehaviour
{
	float originalVolume;
	Animator anim;
	
	void OnEnable()
	{
		Debug.Log(AudioListener.volume);
		originalVolume = AudioListener.volume;
		// A level of zero is replaced by 1, so unmuting still makes sound after starting silent.
		if (originalVolume == 0f)
		{
			originalVolume = 1f;
		}
		anim = GetComponent<Animator>();
		if (AudioListener.volume > 0)
		{
			anim.SetBool("VolumeOn", true);
		}
		if(AudioListener.volume <= 0)
		{
			anim.SetBool("VolumeOn", false);
		}
	}

	void OnMouseDown()
	{
		if (AudioListener.volume == 0f)
		{
			AudioListener.volume = originalVolume;
			anim.SetBool("VolumeOn", true);
		}

		else if (AudioListener.volume > 0)
		{
			AudioListener.volume = 0f;
			anim.SetBool("VolumeOn", false);
		}
	}
}
