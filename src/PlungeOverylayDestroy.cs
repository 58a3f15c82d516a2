using UnityEngine;

/// <summary>
/// Removes the plunge tutorial overlay as soon as the tagged "Player" ball stops being kinematic,
/// that is once it has been launched.
/// </summary>
public class PlungeOverylayDestroy : MonoBehaviour
{
    private Rigidbody2D rig;
    // Start is called before the first frame update
    void Start()
    {
        rig = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(rig.isKinematic == false)
        {
            Destroy(gameObject);
        }
    }
}
