using UnityEngine;

public class TutorialGeneralOverlay : MonoBehaviour
{

    public GameObject plungeOverlay;
    public float timer = 20;
    // Start is called before the first frame update
    void Start()
    {
        // Twenty frames of delay stop the click that opened this overlay from closing it.
        timer = 20;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0) && timer < 0)
        {
            // Dismissing the overlay opens the plunge tutorial.
            Instantiate(plungeOverlay);
            Destroy(gameObject);
        }
        timer -= 1;
    }
}
