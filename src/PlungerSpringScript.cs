using UnityEngine;

/// <summary>
/// Launches any ball resting in the plunger trigger, every physics step it stays inside.
/// </summary>
public class PlungerSpringScript : MonoBehaviour
{

    public float plungerForce;

    public Transform plungeDirection;

    //Script that calls F(x) in SFX script when player/playermulti collides.
    private MainSFXControllerScript mainSFXScript;


    // Start is called before the first frame update
    void Start()
    {
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag == "Player" || other.tag == "PlayerMulti")
        {
            // Kinematic balls are still waiting to be launched and are left alone.
            if(other.gameObject.GetComponent<Rigidbody2D>().isKinematic == false)
            {
                // The direction Transform's world position, not a normalized vector, is scaled by
                // plungerForce, so moving that object changes both launch angle and speed.
                other.gameObject.GetComponent<Rigidbody2D>().velocity = (plungeDirection.position * plungerForce );

                //SFX PLAY.
                mainSFXScript.audioClips[3].Play();
            }
        }   
    }
}
