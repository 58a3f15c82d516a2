/*
 * A one-shot variant of the flipper control. In LateUpdate it adds torque only on the frame a
 * click, touch or A/D key press begins, not while the input is held. It does not check the pause
 * state. Torque is added to every body tagged LeftFlipper or RightFlipper, found once in Start.
 */
using UnityEngine;

public class FlipperControlSnap : MonoBehaviour
{
    [Header("Flipper References")]
    public float torqueForce;
    
    private Rigidbody2D leftFlipperRigid, rightFlipperRigid;

    private GameObject[] leftFlippers, rightFlippers;


    // Start is called before the first frame update
    void Start()
    {
        leftFlippers = GameObject.FindGameObjectsWithTag("LeftFlipper");
        rightFlippers = GameObject.FindGameObjectsWithTag("RightFlipper");
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if(Input.GetMouseButtonDown(0))
        {
            Vector3 tapPoint = Input.mousePosition;
            //left side
            if(tapPoint.x < Screen.width / 2f)
            {
                //flip left
                FlipLeftFlippers();
                // A right-button press in the same frame flips the opposite side three times,
                // giving it triple the torque.
                if(Input.GetMouseButtonDown(1))
                {
                    FlipRightFlippers();
                    FlipRightFlippers();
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
                    FlipLeftFlippers();
                    FlipLeftFlippers();
                }
            }
        }

            // Unlike the held-key checks in FlipperControlScript, GetKeyDown gives one push per
            // key press.
            if(Input.GetKeyDown(KeyCode.A))
            {
                foreach(GameObject flipper in leftFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), torqueForce);
                }
            }
            

           
            if(Input.GetKeyDown(KeyCode.D))
            {
                foreach(GameObject flipper in rightFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), -torqueForce);
                }
            }
            //FLiping Mechanics END

       

    
      
         
    }
    /// <summary>
    /// The torque added here is collected by the physics engine and applied at its next step.
    /// </summary>
    void AddTorque(Rigidbody2D  rigid, float force)
    {
       rigid.AddTorque(force);
    }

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

    void FlipLeftFlippersHard()
    {
        foreach(GameObject flipper in leftFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), torqueForce);
                }
    }

     void FlipRightFlippersHard()
    {
        foreach(GameObject flipper in rightFlippers)
                {
                    AddTorque(flipper.GetComponent<Rigidbody2D>(), -torqueForce);
                }
    }
}
