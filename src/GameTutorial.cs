using UnityEngine;

/// <summary>
/// First-play tutorial that shows the general overlay, then the plunger overlay, once each.
/// </summary>
public class GameTutorial : MonoBehaviour
{
    public GameObject plungeOverlay;
    public GameObject generalOverlay;

    private TimerScript timerScript;
    
    private bool plungeOverlayCheck; // to only instantiate once
    private bool generalOverlayCheck;// to only instantiate once

    void Awake()
    {
        // The key is written on the first run, so every later launch destroys the tutorial before
        // Start or Update run.
        if (!PlayerPrefs.HasKey("FirstTime"))
        {
            Debug.Log("This is where the tutorial should be!");
            PlayerPrefs.SetInt("FirstTime", 1);
        }
        else //Destroy tutorial if not first time playing
        {
            Destroy(this.gameObject);
        }
    }
    void Start()
    {
        timerScript = GameObject.FindGameObjectWithTag("Timer").GetComponent<TimerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        CheckForGeneralOverlay();
        CheckForPlungerOverlay();
    }

    void CheckForGeneralOverlay()
    {
        // Waits for the timer so the overlay appears only once play has begun.
        if(timerScript.timerOn && !generalOverlayCheck)// First overlay once the timer runs
        {
            Instantiate(generalOverlay);
            generalOverlayCheck = true;
        }
    }

    void CheckForPlungerOverlay()
    {
        // Needs generalOverlayCheck, so this shows on the frame after the general overlay at the
        // earliest.
        if(timerScript.timerOn && generalOverlayCheck && !plungeOverlayCheck)// Second overlay after general overlay
        {
            Instantiate(plungeOverlay);
            plungeOverlayCheck = true;
        }
    }
}
