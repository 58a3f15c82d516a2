/*
 * Clicking clears slow motion and the paused flag on the shared controllers, then loads sceneName.
 * Both controllers are found by tag in Start, so objects tagged TimeScaleController and PauseGame
 * must exist in the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuExitButton : MonoBehaviour
{
    public string sceneName;
    private TimeScaleController timeScaleController;
    private PauseGameScript pauseGameScript;

    // Start is called before the first frame update
    void Start()
    {
        timeScaleController = GameObject.FindGameObjectWithTag("TimeScaleController").GetComponent<TimeScaleController>();
        pauseGameScript = GameObject.FindGameObjectWithTag("PauseGame").GetComponent<PauseGameScript>();
    }

    private void OnMouseDown()
    {
        timeScaleController.slowmo = false;
        pauseGameScript.gamePaused = false;

        SceneManager.LoadScene(sceneName, LoadSceneMode.Single);

    }
}
