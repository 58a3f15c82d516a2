using UnityEngine;

public class MulitBallSafetyShootOut : MonoBehaviour
{
    public float outForce;
    public Transform shootDirection;
    /// <summary>
    /// Uses the 3D trigger callback and the spawner's position as a force vector.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if(other.tag == "Player" || other.tag == "PlayerMulti")
        {
            other.gameObject.GetComponent<Rigidbody2D>().AddRelativeForce(shootDirection.position);


        }
    }
}
