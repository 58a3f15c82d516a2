using UnityEngine;

/// <summary>
/// Releases a waiting ball to physics, either when it is clicked or, at spawn, when multiball is
/// running.
/// </summary>
public class TouchKinematicBool : MonoBehaviour
{
    //Grab reference for MultiBallController script, to control turning off boolean isKinematic
    //back to true when multiball starts.
    private MulitBallControllerScript multiBallController;

    //Script that call F(x) in SFX script.
    private MainSFXControllerScript mainSFXScript;


    // Start is called before the first frame update
    void Start()
    {
        multiBallController = GameObject.FindGameObjectWithTag("MultiBall").GetComponent<MulitBallControllerScript>();

        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
        //If multiBall is started, then all new balls trailing, will be physical and be affected by gravity.
        if(multiBallController.startMultiBall == true)
        {
            gameObject.GetComponent<Rigidbody2D>().isKinematic = false;

            //SFX Play.
            mainSFXScript.audioClips[12].Play();

            //If gameObject has a BoxCollider, then set it inactive after ball is launched.
            if(gameObject.GetComponent<BoxCollider2D>() != null)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

    void OnMouseOver()
    {
        // Clicking only launches the main "Player" ball. This path assumes a BoxCollider2D is
        // present.
        if(Input.GetMouseButtonDown(0) && this.tag == "Player")
        {
            //If gameObject has a BoxCollider, then set it inactive after ball is launched.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;

            //SFX Play.
            mainSFXScript.audioClips[12].Play();

            gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
        }
    }

}
