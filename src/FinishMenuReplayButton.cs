/*
 * Reloads the active scene by its build index, which resets everything in it; it is public so a UI
 * event can call it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinishMenuReplayButton : MonoBehaviour
{

    public void RestartScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
