using UnityEngine;

public class TutorialFlipperOverlay : MonoBehaviour
{
    private PauseGameScript pauseGameScript;

    private float timer;
    // Start is called before the first frame update
    void Start()
    {
        pauseGameScript = GameObject.FindGameObjectWithTag("PauseGame").GetComponent<PauseGameScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down in frames, starting from 0, so the overlay can be dismissed after the first
        // frame.
        timer -= 1;
    }

    void FixedUpdate()
    {
        if(pauseGameScript.gamePaused == false)
        {
            // GetMouseButtonDown is polled in FixedUpdate, so clicks between physics steps can be
            // missed.
            if(Input.GetMouseButtonDown(0))
            {
                // A click on the left half of the screen launches the main ball and removes the
                // overlay.
                if(Input.mousePosition.x < (Screen.width/2f) && timer < 0)
                {
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>().isKinematic = false;
                    Destroy(gameObject);
                }
            }
        }
    }
}
