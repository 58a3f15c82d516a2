/*
 * Drives the pinball flippers every physics step while the game is not paused. Bodies tagged
 * LeftFlipper get positive torque and those tagged RightFlipper get negative torque. A left-half
 * or right-half click or touch, a second button or touch, and the A and D keys each add torque.
 * Holding any input adds torque again on every step, so the flippers stay pushed while it is held.
 */
using UnityEngine;

public class FlipperControlScript : MonoBehaviour
{
    [Header("Flipper References")]
    public float torqueForce;
    
    private Rigidbody2D leftFlipperRigid, rightFlipperRigid;

    private GameObject[] leftFlippers, rightFlippers;

    private PauseGameScript pauseGameScript;


    // Start is called before the first frame update
    void Start()
    {
        // Flippers are collected by tag once in Start, so flippers created or tagged later are not
        // moved.
        leftFlippers = GameObject.FindGameObjectsWithTag("LeftFlipper");
        rightFlippers = GameObject.FindGameObjectsWithTag("RightFlipper");
        pauseGameScript = GameObject.FindGameObjectWithTag("PauseGame").GetComponent<PauseGameScript>();
    }

    void FixedUpdate()
    {
        

        if(pauseGameScript.gamePaused == false)
        {
            // Input is sampled per rendered frame, so a press seen here is seen by every physics
            // step that runs during that frame.
            if(Input.GetMouseButtonDown(0))
            {
                Vector3 tapPoint = Input.mousePosition;
                //left side
                if(tapPoint.x < Screen.width / 2f)
                {
                    //flip left
                    FlipLeftFlippers();
                    // A right-button press in the same frame also flips the opposite side.
                    if(Input.GetMouseButtonDown(1))
                    {
                        FlipRightFlippers();
                    }
                }
                
                 //right side
                if(tapPoint.x >= Screen.width / 2f)
                {
                    //flip right
                    
                     FlipRightFlippers();
                    if(Input.GetMouseButtonDown(1))
                    {
                        FlipLeftFlippers();
                    }
                }
            }

            // The step where the button went down flips above; later steps flip here while held.
            else if(Input.GetMouseButton(0))
            {
                 Vector3 tapPoint = Input.mousePosition;
                //left side
                if(tapPoint.x < Screen.width / 2f)
                {
                    //flip left
                    FlipLeftFlippers();
                    // While the first touch is held, any second touch also flips the opposite
                    // side.
                    if(Input.touchCount > 1)
                    {
                        FlipRightFlippers();
                    }
                }
                
                 //right side
                if(tapPoint.x >= Screen.width / 2f)
                {
                    //flip right
                    
                     FlipRightFlippers();
                    if(Input.touchCount > 1)
                    {
                        FlipLeftFlippers();
                    }
                }
            }

            // The keys add to any mouse or touch input. A held key plus a held click on the same
            // side applies double torque in that step.
            if(Input.GetKey(KeyCode.A))
            {
                // Each left flipper gets one impulse per step.
                foreach(GameObject flipper in leftFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), torqueForce);
                }
            }
            

           
            if(Input.GetKey(KeyCode.D))
            {
                foreach(GameObject flipper in rightFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), -torqueForce);
                }
            }
            //FLiping Mechanics END

       

    
        }  
         
    }
    void AddTorque(Rigidbody2D  rigid, float force)
    {
       rigid.AddTorque(force);
    }

    /// <summary>
    /// Left flippers turn with positive torque and right flippers with negative torque. In Unity 2D
    /// this means opposite spin directions.
    /// </summary>
    void FlipLeftFlippers()
    {
        foreach(GameObject flipper in leftFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), torqueForce);
                }
    }

     void FlipRightFlippers()
    {
        foreach(GameObject flipper in rightFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), -torqueForce);

                    

                }
    }
}
