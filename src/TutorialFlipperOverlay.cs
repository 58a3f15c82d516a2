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
        // Counts down in frames, starting from 0, so the overlay can be dismissed once its first
        // Update has run.
        timer -= 1;
    }

    void LateUpdate()
    {
        if(pauseGameScript.gamePaused == false)
        {
            // Polled every frame, after Update, so no click is missed between physics steps.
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
