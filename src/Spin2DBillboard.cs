using UnityEngine;

public class Spin2DBillboard : MonoBehaviour
{
    //Speed of star spinning with UI.
    public float speed;

    private Transform starTransform;
    // Start is called before the first frame update
    void Start()
    {
        starTransform = gameObject.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled by deltaTime so the spin speed is in degrees per second.
        starTransform.Rotate(Vector3.up * Time.deltaTime * speed);
    }
}
