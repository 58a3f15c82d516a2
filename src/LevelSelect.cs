/*
 * Clicking this object replaces the current scene with the one named by sceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelect : MonoBehaviour
{
    public string sceneName;

    private void OnMouseDown()
    {
        SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
    }
}
