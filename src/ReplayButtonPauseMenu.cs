/*
 * Reloads the active scene by its build index when clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReplayButtonPauseMenu : MonoBehaviour
{
    void OnMouseDown()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
