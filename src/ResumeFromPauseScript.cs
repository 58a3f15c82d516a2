/*
 * Clicking clears the pause flag on the object tagged PauseGame and hides this object's parent.
 */
using UnityEngine;

public class ResumeFromPauseScript : MonoBehaviour
{
    private PauseGameScript pauseGameScript;

    // Start is called before the first frame update
    void Start()
    {
        pauseGameScript = GameObject.FindGameObjectWithTag("PauseGame").GetComponent<PauseGameScript>();
    }
    
    void OnMouseDown()
    {
        pauseGameScript.gamePaused = false;
        // Deactivating the parent also deactivates this button.
        transform.parent.gameObject.SetActive(false);
    }
}
