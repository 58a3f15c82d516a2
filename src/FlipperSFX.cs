using UnityEngine;

/// <summary>
/// Plays flipper sounds for the same inputs the flipper controllers use, split by screen half.
/// </summary>
public class FlipperSFX : MonoBehaviour
{
    private MainSFXControllerScript mainSFXScript;
    // Start is called before the first frame update
    void Start()
    {
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // Right click counts here too, so it can sound without moving a flipper in
        // FlipperControlScript.
        if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            Vector3 tapPoint = Input.mousePosition;
            //left side
            if(tapPoint.x < Screen.width / 2f)
            {
                //flip left
                mainSFXScript.audioClips[0].Play();
            }
            
             //right side
            if(tapPoint.x >= Screen.width / 2f)
            {
                //flip right
                
                 mainSFXScript.audioClips[1].Play();
            }
        }

        if(Input.GetKeyDown(KeyCode.A))
            {
                mainSFXScript.audioClips[0].Play();
            }
            

            if(Input.GetKeyDown(KeyCode.D))
            {
                mainSFXScript.audioClips[1].Play();
            }
            //FLiping Mechanics END
    }
}
