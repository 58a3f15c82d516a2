/*
 * Trigger at the bottom that removes any ball falling in and plays sound 4. Only a main Player
 * ball also sets fail, costs 25 health and spawns a damage number; PlayerMulti balls cost nothing.
 */
using UnityEngine;

public class BottomDetectorScript : MonoBehaviour
{
	public bool fail;
	public PlayerStats playerStats;
	public GameObject damageNumber;

	MainSFXControllerScript mainSFXScript;

	void Start()
	{
		mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			Destroy(other.gameObject);
			fail = true;
			playerStats.health -= 25f;
			GameObject damageNum = Instantiate(damageNumber, this.transform.position, Quaternion.Euler(Vector3.zero));
			damageNum.transform.position = this.transform.position;
			mainSFXScript.audioClips[4].Play();
		}
		if (other.tag == "PlayerMulti")
		{
			Destroy(other.gameObject);
			mainSFXScript.audioClips[4].Play();
		}
	}
}
