using UnityEngine;

public class TiltScript : MonoBehaviour
{

    public float shakeControl;

    private float shakeAmt;

    void Update()
    {
        // Tilt only moves a ball that has been launched; a press starts one shake.
        if (!CheckIsKinematic())
        {
            if (Input.GetKeyDown(KeyCode.Space))    
            {
                TiltBall();
            }
        }
    }

    bool CheckIsKinematic()
    {
        if(gameObject.GetComponent<Rigidbody2D>().isKinematic == false)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    void TiltBall()
    {
        shakeAmt = shakeControl * 0.0025f;  
        InvokeRepeating("BallShake", 0, .01f);
        Invoke("StopShaking", 0.3f);   
    }

    void BallShake()
    {
        if(shakeAmt > 0) 
        {
            // Offsets add up and are never undone, so the ball drifts by a random amount.
            float quakeAmt = Random.value * shakeAmt * 2 - shakeAmt;
            Vector3 ballPosition = transform.position; 
            ballPosition.x+=quakeAmt; // can also add to x and/or z
            transform.position = ballPosition; 
        } 
    }

    void StopShaking()
    {
        CancelInvoke("BallShake");
    }


    //Method which can be called by other scripts.
    public void ShakePhone()
    {
        if(CheckIsKinematic() == false)
        {
            TiltBall();  
        } 
    }
}
