/*
 * Lets this ball pass through every Hole-tagged collider while it moves up or faster than 10 in x
 * either way, and collide with them again otherwise. Start fills holes only if at least one Hole
 * exists; with none, holes stays null and FixedUpdate does nothing.
 */
using UnityEngine;

public class IgnoreCollisionHole : MonoBehaviour
{
    public Collider2D hole;

    private GameObject[] holes;
    // Start is called before the first frame update
    void Start()
    {
        // Find hole
        if(GameObject.FindGameObjectWithTag("Hole") != null)
        {
            hole = GameObject.FindGameObjectWithTag("Hole").GetComponent<Collider2D>();
            holes = GameObject.FindGameObjectsWithTag("Hole");
        
            if(hole != null){
                Debug.Log("Hole found");
            }
            if(hole == null)
            {
                Debug.Log("None found");
            }

            if(holes != null){
                Debug.Log("Holessss found");
            }
            if(holes == null)
            {
                Debug.Log("Nonessss found");
            }
        }
    }

    private void FixedUpdate() {
        if(holes != null)
        {
            // Example: a velocity of (12, -3) or (0, 2) ignores the holes, while (5, -3) restores
            // collisions. The setting is applied again every physics step, so it follows the
            // ball's current velocity.
            if (gameObject.GetComponent<Rigidbody2D>().velocity.y > 0 || gameObject.GetComponent<Rigidbody2D>().velocity.x > 10 || gameObject.GetComponent<Rigidbody2D>().velocity.x < -10)
            {
                foreach(GameObject h in holes)
                {
                    Physics2D.IgnoreCollision(GetComponent<Collider2D>(), h.gameObject.GetComponent<Collider2D>(), true);
                }
            }
            else
            {
                foreach(GameObject h in holes)
                {
                    Physics2D.IgnoreCollision(GetComponent<Collider2D>(), h.gameObject.GetComponent<Collider2D>(), false);
                }
            }
        }
    }
}
