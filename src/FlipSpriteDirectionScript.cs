/*
 * Flips the sprite to match horizontal movement between physics steps. Moving left sets flipX;
 * standing still or moving right clears it.
 */
using UnityEngine;

public class FlipSpriteDirectionScript : MonoBehaviour
{
    Vector3 lastPosition;
    public bool facingLeft;

    // Update is called once per frame
    void Update()
    {
        
        
    }

    void FixedUpdate()
    {
        if(lastPosition.x > transform.position.x)
        {
            facingLeft = true;
        }
        else
        {
            facingLeft = false;
        }

        // lastPosition must be stored after the comparison. On the first step it is still the zero
        // vector, so the first check compares against the origin.
        lastPosition = transform.position;

        if(facingLeft == true)
        {
             gameObject.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().flipX = false;
        }
    }
}
