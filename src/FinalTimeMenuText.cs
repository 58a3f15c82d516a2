using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Computes and shows the timer bonus on the results screen. Awake reads the minute count from the
/// object tagged Timer and sets the bonus only when playerStats.gameWin is true; otherwise the
/// bonus is 0. Running in Awake lets FinalScoreMenuText's Start add the full amount to finalScore.
/// On a win, each Update after waitTime frames counts the displayed bonus down toward zero, using
/// the same cascading steps as the star bonus.
/// </summary>
public class FinalTimeMenuText : MonoBehaviour
{
    public float waitTime;

    Text timeText;
    TimerScript timerScript;
    PlayerStats playerStats;
    public float timerBonusScore;
    public float timerBonusMultiplier;

    void Awake()
    {
        timerScript = GameObject.FindGameObjectWithTag("Timer").GetComponent<TimerScript>();
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
        timeText = GetComponent<Text>();
        if(playerStats.gameWin == true)
        {
        // The bonus is (5 - minutes) times score times 10; for example 2 minutes on 1000 points
        // gives 30000, and it stays at 0 past 5 minutes.
        timerBonusScore =  Mathf.Max(0, 5 - timerScript.minuteCount) * (float)playerStats.score * 10;
        // This holds only the minute factor. For example, a 2-minute finish gives 3, and anything
        // at 5 minutes or later gives 0.
        timerBonusMultiplier = Mathf.Max(0, 5 - timerScript.minuteCount);
        Debug.Log("Timer Bonus Score: " + timerBonusScore);
        timeText.text = timerBonusScore.ToString("0000000000");
        }
        // A loss shows 0 and, because CheckForWin is gated on gameWin, never counts down.
        if(playerStats.gameWin == false)
        {
            timerBonusScore = 0;
            timeText.text = timerBonusScore.ToString("0000000000");
        }
    }

    // Update is called once per frame
    void Update()
    {
        CheckForWin();
    }

    void CheckForWin()
    {
       if(playerStats.gameWin == true)
        {
    
            // waitTime counts frames, not seconds.
            waitTime--;
            if(waitTime <= 0)
            {
                waitTime = 0;

                

                // The cascade subtracts 1, then 10, 100, 10000, 100000 and so on while the
                // remainder stays above each threshold; there is no 1000 step. Example: 30000 goes
                // to 29999, 29989, 29889 and then 19889, dropping 10111 in the first frame.
                if(timerBonusScore >= 1)
                {
                   
                    timerBonusScore -= 1;
                    timeText.text = timerBonusScore.ToString("0000000000");
                    if (timerBonusScore > 10)
                    {
                        timerBonusScore -= 10;
                        timeText.text = timerBonusScore.ToString("0000000000");
                    
                        if (timerBonusScore > 100)
                        {
                            timerBonusScore -= 100;
                            timeText.text = timerBonusScore.ToString("0000000000");   
                        
                            if (timerBonusScore > 10000)
                            {
                                timerBonusScore -= 10000;
                                timeText.text = timerBonusScore.ToString("0000000000");
                            
                                if (timerBonusScore > 100000)
                                {
                                    timerBonusScore -= 100000;
                                    timeText.text = timerBonusScore.ToString("0000000000");
                                    
                                    if (timerBonusScore > 1000000)
                                    {
                                        timerBonusScore -= 1000000;
                                        timeText.text = timerBonusScore.ToString("0000000000");

                                        if(timerBonusScore > 10000000)
                                        {
                                            timerBonusScore -= 10000000;
                                            timeText.text = timerBonusScore.ToString("0000000000");

                                            if(timerBonusScore > 100000000)
                                            {
                                                timerBonusScore -= 100000000;
                                                timeText.text = timerBonusScore.ToString("0000000000");
                                            }
                                }
                                }
                                }
                            }
                        }
                    }
                }
            }

        }
}
}
