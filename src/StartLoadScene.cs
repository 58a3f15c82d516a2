using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartLoadScene : MonoBehaviour
{
    public UnityEngine.UI.Text loadText;

    private float percent;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadScene());
    }

    /// <summary>
    /// Loads the main screen in the background while showing the load percentage.
    /// </summary>
    IEnumerator LoadScene()
    {
        // Waiting one frame lets the loading screen draw before loading starts.
        yield return null;

        //Starts loading scene.
        AsyncOperation loadOperation = SceneManager.LoadSceneAsync("MainScreen");
        
        //Allows scene to load before showing it.
        while(!loadOperation.isDone)
        {
            Debug.Log(loadOperation.progress * 100 + "%");
            percent = loadOperation.progress * 100;
            loadText.text = percent.ToString("00") + "%";

            // Async progress stops at 0.9 until activation is allowed, so the text tops out near
            // 90%.
            if(loadOperation.progress >= 0.9f)
            {
                loadOperation.allowSceneActivation = true;
            }
            yield return null;
        }
    }
}
