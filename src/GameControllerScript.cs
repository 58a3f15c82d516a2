/*
 * Runs the match loop each frame. It respawns the player ball whenever the bottom detector's fail
 * flag is set, turns zero health into gameOver, and on the first frame that gameOver meets a
 * running timer it shows the finish screen, starts a slow motion of 2000 and stops the timer.
 * Start sets fail so the first Update spawns the opening ball. The timer, time-scale and sound
 * components are looked up by tag or child in Start, so those objects must exist when the scene
 * starts.
 */
using UnityEngine;

public class GameControllerScript : MonoBehaviour
{
    public bool gameOver;

    public GameObject startScreen;
    public GameObject finishScreen;
    public GameObject player;

    public Transform playerSpawn;
    public BottomDetectorScript bottomDetectorScript;

    /// <summary>
    /// Read from this same GameObject, so PlayerStats must sit beside this component.
    /// </summary>
    private PlayerStats playerStats; // For health check
    private TimerScript timerScript;
    private TimeScaleController timeScaleController;
    private MainSFXControllerScript mainSFXScript;

    void Awake()
    {
        Instantiate(startScreen);
    }
    void Start()
    {
        playerStats = gameObject.GetComponent<PlayerStats>();

        timerScript = GameObject.FindGameObjectWithTag("Timer").GetComponent<TimerScript>();
        timeScaleController = gameObject.GetComponentInChildren<TimeScaleController>();
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();

        bottomDetectorScript.fail = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Order matters: health is checked after GameOverCheck, so if health hits zero this frame,
        // gameOver is set now and the finish screen appears on the next frame.
        BottomDetector();

        GameOverCheck();
        PlayerHealthCheck();
    }

    void BottomDetector()
    {
        if (bottomDetectorScript.fail)
        {
            Instantiate(player, playerSpawn.position, Quaternion.identity);
            bottomDetectorScript.fail = false;
        }
    }

    void GameOverCheck()
    {
        // Turning timerOn off inside this block is what stops the finish screen from being
        // instantiated again on later frames.
        if (gameOver && timerScript.timerOn)
        {
            timeScaleController.slowmo = true;// Slow motion
            timeScaleController.slowMoDuration = 2000;

            // Instatiate game over screen
            Instantiate(finishScreen);

            timerScript.timerOn = false; // To turn off timer once game is over
            
            if (playerStats.health <= 0)
            {
                mainSFXScript.audioClips[5].Play();
            }
        }
    }

    void PlayerHealthCheck()
    {
        if (playerStats.health <= 0)
        {
            gameOver = true;
        }
    }

    void DestroyAllPlayers()
    {
        GameObject[] player = GameObject.FindGameObjectsWithTag("Player");
        for (int p = 0; p < player.Length; p++)
        {
            Destroy(player[p]);
        }

        GameObject[] playerMulti = GameObject.FindGameObjectsWithTag("PlayerMulti");
        for (int m = 0; m < playerMulti.Length; m++)
        {
            Destroy(playerMulti[m]);
        }
    }
}
