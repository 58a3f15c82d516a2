using UnityEngine;

/// <summary>
/// Plays the shared enemy-hit clip on every collision, with no speed or type check.
/// </summary>
public class EnemyHitSFX : MonoBehaviour
{
    private MainSFXControllerScript mainSFXScript;
    // Start is called before the first frame update
    void Start()
    {
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        mainSFXScript.audioClips[2].Play();

    }
}
