/*
 * Hole that holds a ball and then fires it out. While a ball stays inside, it is frozen, made a
 * trigger and drawn behind other sprites, and waitTime drops by one per stay callback. At zero the
 * ball's physics and sorting are restored, it is launched, and waitTime returns to its start
 * value. AwardPointsInHole watches this countdown to award points.
 */
using UnityEngine;
using UnityEngine.UI;

public class BounceOutOfHole : MonoBehaviour
{
	public float shootSpeed;
	public float waitTime;
	public Transform shootDirection;
	public Transform shootDirectionMini;
	public float waitTimeHolder;

	MainSFXControllerScript mainSFXScript;

	void Start()
    {
		waitTimeHolder = waitTime;
		mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }

    void OnTriggerStay2D(Collider2D other)
	{
		if (other.tag == "Player" || other.tag == "PlayerMulti")
		{
			other.GetComponent<CircleCollider2D>().isTrigger = true;
			other.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			other.GetComponent<Rigidbody2D>().isKinematic = true;
			other.GetComponent<SpriteRenderer>().sortingOrder = -1;
			// This counts callbacks, not seconds; with a waitTime of 60, the ball waits roughly 60
			// physics steps.
			waitTime -= 1;
			if(!mainSFXScript.audioClips[17].isPlaying)
			{
				mainSFXScript.audioClips[17].Play();
			}

			if (waitTime <= 0)
			{
				other.GetComponent<CircleCollider2D>().isTrigger = false;
				other.GetComponent<Rigidbody2D>().isKinematic = false;
				other.GetComponent<SpriteRenderer>().sortingOrder = 1;

				if (GameObject.FindWithTag("MiniBoss") != null)
				{
					// The launch velocity is the direction transform's world position scaled by
					// shootSpeed. The Mini transform is used while an object tagged MiniBoss
					// exists.
					other.gameObject.GetComponent<Rigidbody2D>().velocity = shootDirectionMini.position * shootSpeed;
					mainSFXScript.audioClips[17].Stop();
					mainSFXScript.audioClips[18].Play();
				}

				if (GameObject.FindWithTag("MiniBoss") == null)
				{
					other.gameObject.GetComponent<Rigidbody2D>().velocity = shootDirection.position * shootSpeed;
					mainSFXScript.audioClips[17].Stop();
					mainSFXScript.audioClips[18].Play();
				}
				waitTime = waitTimeHolder;
			}
		}
	}

    private void OnTriggerExit()
    {
		waitTime = waitTimeHolder;
    }



}
