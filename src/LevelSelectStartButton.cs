/*
 * Clicking starts the fade-to-black animation and a sound. Update then waits on the animator's
 * Fade flag and loads sceneName. The wait counts frames, not seconds: timerForTransition grows by
 * 1 per Update, so with timeToTransition at 40 the load happens on the 41st frame after Fade is
 * set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectStartButton : MonoBehaviour
{
    public string sceneName;

    private MainSFXControllerScript mainSFXScript;
    private Animator fadeToBlack;
    private SpriteRenderer startButton;
    private float timerForTransition;
    private bool loading;
    private float timeToTransition = 40;

    private void Start()
    {
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
        fadeToBlack = GameObject.FindGameObjectWithTag("FadeToBlack").GetComponent<Animator>();
        startButton = GetComponent<SpriteRenderer>();
    }

    private void OnMouseDown()
    {
        // Trigger animation
        fadeToBlack.SetBool("Fade", true);

        // Sfx
        mainSFXScript.audioClips[12].Play();

    }

    void Update()
    {
        if (!loading && fadeToBlack.GetBool("Fade"))
        {
            timerForTransition += 1;

            if (timerForTransition > timeToTransition)// timer
            {
                // Set before loading so the same load is not started again in the frames before
                // the scene switches.
                loading = true;
                SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
            }
        }
    }


}
