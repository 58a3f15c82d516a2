using UnityEngine;

public class MulitBallSafetyShootOut : MonoBehaviour
{
    public float outForce;
    public Transform shootDirection;
    /// <summary>
    /// Pushes a ball that enters the safety's 2D trigger along shootDirection's position, scaled by outForce.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag == "Player" || other.tag == "PlayerMulti")
        {
            other.gameObject.GetComponent<Rigidbody2D>().AddRelativeForce(shootDirection.position * outForce);


        }
    }
}
