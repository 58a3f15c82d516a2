using UnityEngine;

public class FinalMenuReplayButtonController : MonoBehaviour
{
    private Animator scoreFinalMenu;
    // Start is called before the first frame update
    void Start()
    {
        scoreFinalMenu = gameObject.GetComponentInParent<Animator>();
    }

    /// <summary>
    /// OnMouseDown needs a collider on this object.
    /// </summary>
    void OnMouseDown()
    {
        // Only fires the exit animation trigger; no scene is reloaded here.
        scoreFinalMenu.SetTrigger("FinalMenuRestartExit");
    }
}
