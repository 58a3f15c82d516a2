using UnityEngine;

/// <summary>
/// Applies slow motion for slowMoDuration seconds, then restores normal speed unless paused.
/// </summary>
public class TimeScaleController : MonoBehaviour
{
    public bool slowmo;
    public float slowmoScale;
    public float slowMoDuration;

    public float tempDuration;

    private PauseGameScript pauseGameScript;

    private float originalSlowmoScale;

    // Start is called before the first frame update
    void Start()
    {
        pauseGameScript = GameObject.FindGameObjectWithTag("PauseGame").GetComponent<PauseGameScript>();

        tempDuration = slowMoDuration;

        originalSlowmoScale = slowmoScale;
    }

    // Update is called once per frame
    void Update()
    {
        if(slowmo == true)
        {
            Time.timeScale = slowmoScale;
            // deltaTime is already scaled, so slow motion lasts longer in real time.
            slowMoDuration -= Time.deltaTime;
            
            if(slowMoDuration <= 0)
            {
                slowMoDuration = tempDuration;
                slowmo = false;

                // Physics goes back to its normal fixed step.
                Time.fixedDeltaTime = 0.02f;
            }
        }

        //If slowmo is not true and pause menu isn't active, then set Time.timescal back to normal.
        if(slowmo == false)
        {
            // Leaves timeScale alone while paused so the pause can hold it at zero.
            if(pauseGameScript.gamePaused == false)
            {
                Time.timeScale = 1;

                slowmoScale = originalSlowmoScale;
            }
        }
    }
}
