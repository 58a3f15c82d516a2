/*
 * Plays sound 15 from the main SFX controller every time something collides with this bumper.
 */
using UnityEngine;

public class BumperHitDetect : MonoBehaviour
{
	MainSFXControllerScript mainSFXScript;

    void Start()
    {
		mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }


    void OnCollisionEnter2D(Collision2D other)
	{
		mainSFXScript.audioClips[15].Play();
	}


}
