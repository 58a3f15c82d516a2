/*
 * Clickable menu character: each click spawns a hit effect and removes 25 health, so 100 health
 * takes four clicks. It plays a hurt sound while alive; at zero it explodes, plays sound 13 and
 * destroys itself.
 */
using UnityEngine;

public class CharacterMainScreenInteract : MonoBehaviour
{
	public float health;
	public GameObject deathParticleExplosion;
	public GameObject bumperParticleSystem;

	MainSFXControllerScript mainSFXScript;

	void Start()
    {
		mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
	}

	void OnMouseDown()
	{
		Instantiate(bumperParticleSystem, this.transform.position, Quaternion.Euler(Vector3.zero));
		health -= 25f;
		if (health > 0)
		{
			mainSFXScript.audioClips[7].Play();
		}
		if (health <= 0)
		{
			Instantiate(deathParticleExplosion, this.transform.position, Quaternion.Euler(Vector3.zero));
			mainSFXScript.audioClips[13].Play();
			Destroy(this.gameObject);
		}
	}
}
