/*
 * When its collider is clicked, fires the FinalMenuExit trigger on the nearest Animator in its
 * parents. It then loads the scene named in sceneName, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

 

public class FinishMenuExitButton : MonoBehaviour
{
    public string sceneName;
    private Animator scoreFinalMenu;
    // Start is called before the first frame update
    void Start()
    {
        scoreFinalMenu = gameObject.GetComponentInParent<Animator>();
    }

    void OnMouseDown()
    {
        scoreFinalMenu.SetTrigger("FinalMenuExit");
        SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
    }
}
