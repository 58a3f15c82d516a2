/*
 * Clicking shows the pause screen, marks the game paused and freezes scaled time by setting
 * Time.timeScale to 0.
 */
using UnityEngine;

public class PauseGameScript : MonoBehaviour
{
    public bool gamePaused;
    public GameObject pauseGameScreen;

    private void OnMouseDown()
    {
        pauseGameScreen.SetActive(true);
        gamePaused = true;
        Time.timeScale = 0;
        Debug.Log("Game is PAUSING from mouse down");

    }
}
