using UnityEngine;

/// <summary>
/// Plays smoke while the hole wait counts below its starting value, and stops it otherwise.
/// </summary>
public class PlayCloudParticleSystem : MonoBehaviour
{
    public BounceOutOfHole bounceOutOfHoleScript;
    public ParticleSystem smokeParticleSystem;

    private float waitTimeHolder;// Original wait time

    // Start is called before the first frame update
    void Start()
    {
        // The starting wait is read once; later values are compared with it.
        waitTimeHolder = bounceOutOfHoleScript.waitTime;
    }

    // Update is called once per frame
    void Update()
    {
        if (bounceOutOfHoleScript.waitTime < waitTimeHolder)
        {
            smokeParticleSystem.Play(true);

            smokeParticleSystem.enableEmission = true;
        }
        else
        {
            smokeParticleSystem.Stop(true);
        }
    }
}
