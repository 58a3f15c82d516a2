/*
 * Turns the sibling progress bar's fraction into a star count each frame and writes it to the
 * shared player stats.
 */
using UnityEngine;

public class ProgressStarsAdd : MonoBehaviour
{
    private ProgressBarUserInterfaceIndicator progressBarScript;
    private PlayerStats playerStats;

    // Start is called before the first frame update
    void Start()
    {
        progressBarScript = gameObject.GetComponent<ProgressBarUserInterfaceIndicator>();
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
    }

    // Update is called once per frame
    void Update()
    {
       // Checks run lowest first, so the highest threshold passed wins; 0.7 sets 1, then 2. At or
       // below 0.25 the count is left unchanged.
       if( progressBarScript.currentProgress > 0.25 )
       {
           playerStats.stars = 1;
       }

       if( progressBarScript.currentProgress > 0.6 )
       {
           playerStats.stars = 2;
       }

       if( progressBarScript.currentProgress >= 0.90 )
       {
           playerStats.stars = 3;
       }
    }
}
