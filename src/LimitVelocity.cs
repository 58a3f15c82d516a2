using UnityEngine;

public class LimitVelocity : MonoBehaviour
{
    public float maxVelocity = 10;
    private Rigidbody2D rig;
    // Start is called before the first frame update
    void Start()
    {
        rig = gameObject.GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        // Clamps speed but keeps direction, e.g. (12, 16) with max 10 becomes (6, 8).
        rig.velocity = Vector2.ClampMagnitude(rig.velocity, maxVelocity);
    }
}
