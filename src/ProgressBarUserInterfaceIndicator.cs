using UnityEngine;

/// <summary>
/// Scales the bar from 0 to full as playerStats.progress falls from its starting value.
/// </summary>
public class ProgressBarUserInterfaceIndicator : MonoBehaviour
{
    //Start progress for game.
    public float currentProgress;
    public float startProgress;
    

    //Reference variable to PlayerStats object.
    private PlayerStats playerStats;

    //Progress bar reference object.
    private Transform progressBarTransform;


    // Start is called before the first frame update
    void Start()
    {
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
        startProgress = playerStats.progress;
        
        progressBarTransform = transform;
    }

    void ChangeBarTransform()
    {
        progressBarTransform.localScale = new Vector3(currentProgress, 1f, 1f);
    }

    void ReverseNumber()
    {
        // Example: start 200, now 50, gives 1 - 0.25 = 0.75. A start value of zero divides by
        // zero.
        currentProgress = 1 - (playerStats.progress / startProgress);
    }
    


    // Update is called once per frame
    void Update()
    {
        ReverseNumber();
        ChangeBarTransform();
    }


}
