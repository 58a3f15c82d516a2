/*
 * Clicking starts a round: plays the menu exit animation, enables the DestroyOverTime component,
 * triggers the game-start animation and starts the timer.
 */
using UnityEngine;

public class StartGameStartMenuButton : MonoBehaviour
{
    private TimerScript timerScript;
    private Animator startMenuAnimator;
    private DestroyOverTime destroy;
    private GameStartScript gameStartScript;

    // Start is called before the first frame update
    void Start()
    {
        timerScript = GameObject.FindGameObjectWithTag("Timer").GetComponent<TimerScript>();
        startMenuAnimator = gameObject.GetComponentInParent<Animator>();
        destroy = gameObject.GetComponentInParent<DestroyOverTime>();
        gameStartScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameStartScript>();
    }

    void OnMouseDown()
    {
        startMenuAnimator.SetTrigger("StartMenuExit");
        destroy.enabled = true;
        gameStartScript.animator.SetTrigger("startAnimation");

        // The timer only counts while timerOn is true, so play time starts here.
        timerScript.timerOn = true;
    }
}
