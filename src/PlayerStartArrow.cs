using UnityEngine;

public class PlayerStartArrow : MonoBehaviour
{
    public Rigidbody2D rigid;

    // Update is called once per frame
    void Update()
    {
        // Removes the arrow once the ball becomes non-kinematic after launch.
        if(!rigid.isKinematic)
        {
            Destroy(this.gameObject);
        }
    }
}
