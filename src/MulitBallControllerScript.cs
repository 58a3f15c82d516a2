/*
 * Runs a timed multiball phase once startMultiBall is set, as MiniBossScript does on destroy. The
 * first frame plays the banner and a sound. While the phase is active, each frame keeps the safety
 * object on, counts down both timers and spawns a ball whenever the per-ball wait runs out. When
 * the phase timer expires, the phase stops, the phase timer is refilled, and the safety is hidden
 * unless the game is over.
 */
using UnityEngine;
using UnityEngine.UI;

public class MulitBallControllerScript : MonoBehaviour
{
    public float multiBallTimer;
    public float timePerBallWait;
    public bool startMultiBall;
    public bool multiballAnimation;
    public Transform playerMultiSpawn;
    public Animator animator;
    public Text multiballText;
    public GameObject playerMulti;
    public GameObject multiBallSafety;
    public BounceOutOfHole bounceOutOfHole;

    private float multiBallTimerHolder;
    private float timePerBallWaitHolder;
    private MainSFXControllerScript mainSFXScript;
    // Start is called before the first frame update
    void Start()
    {
        // Keeps the starting values so the countdowns can be refilled. With timePerBallWait 2 and
        // multiBallTimer 10, about five balls spawn per phase.
        timePerBallWaitHolder = timePerBallWait;
        multiBallTimerHolder = multiBallTimer;

        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (startMultiBall)
        {
            if(multiballAnimation)
            {
                MultiballTextAnimation();
                mainSFXScript.audioClips[16].Play();

                // Cleared so the banner and sound play once per phase, not every frame.
                multiballAnimation = false;
            }

            multiBallSafety.SetActive(true);//Turn on multiball safety
            // Add timers to respawn/spawn rate
            timePerBallWait = timePerBallWait - Time.deltaTime;
            multiBallTimer = multiBallTimer - Time.deltaTime;

            if (timePerBallWait <= 0)
            {
                Instantiate(playerMulti, playerMultiSpawn.position, Quaternion.identity);
                timePerBallWait = timePerBallWaitHolder;
            }

            if (multiBallTimer <= 0)
            {
                bounceOutOfHole.waitTime = 0;
                startMultiBall = false;
                animator.ResetTrigger("startAnimation");
                // Only the phase timer is refilled here; any leftover per-ball wait carries into
                // the next phase.
                multiBallTimer = multiBallTimerHolder;

                if(!GameObject.FindGameObjectWithTag("GameController").GetComponent<GameControllerScript>().gameOver)
                {
                    multiBallSafety.SetActive(false);//Turn off multiball safety
                }
            }
        }
    }

    void MultiballTextAnimation()
    {
        multiballText.text = "MULTIBALL!";
        animator.ResetTrigger("startAnimation");
        animator.SetTrigger("startAnimation");
    }

}
