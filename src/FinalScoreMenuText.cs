/*
 * Counts the results screen's score display up to the final total. Start computes finalScore as
 * score plus the star bonus and the timer bonus. Those bonuses come from FinalStarMenuText and
 * FinalTimeMenuText, which set them in Awake, so they are ready before this Start reads them.
 * After waitTime frames, each Update raises playerStats.score itself toward finalScore and shows
 * it as ten zero-padded digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinalScoreMenuText : MonoBehaviour
{
    public float waitTime;
    public FinalTimeMenuText finalTimeMenuText;
    public FinalStarMenuText finalStarMenuText;

    Text scoreText;
    PlayerStats playerStats;
    
    // Start is called before the first frame update
    void Start()
    {
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();

        scoreText = GetComponent<Text>();
        scoreText.text = playerStats.score.ToString("0000000000");
        playerStats.finalScore = playerStats.score + finalStarMenuText.starBonusScore +  finalTimeMenuText.timerBonusScore;

    }

    // Update is called once per frame
    void Update()
    {
        UpdateMenuText();
    }

    void UpdateMenuText()
    {
       
    
            // waitTime is counted down once per frame, not per second, and is clamped to 0 once it
            // runs out.
            waitTime--;
            if(waitTime <= 0)
            {
                waitTime = 0;

                

                if(playerStats.finalScore > playerStats.score)
                {
                   
                    scoreText.text = playerStats.score.ToString("0000000000");
                    // The steps cascade within one frame, so larger gaps close faster. With a gap
                    // of 5000, the score adds 10, then 100 (4990 still over 100), then 1000 (4890
                    // still over 1000), but not 10000, giving 1110 in that frame. Once fewer than
                    // 10 remain, no step is taken.
                    if (playerStats.finalScore >= playerStats.score + 10)
                    {
                        playerStats.score += 10;
                        scoreText.text = playerStats.score.ToString("0000000000");
                    
                        if (playerStats.finalScore > playerStats.score + 100)
                        {
                            playerStats.score += 100;
                            scoreText.text = playerStats.score.ToString("0000000000");
                        
                            if (playerStats.finalScore > playerStats.score + 1000)
                            {
                                playerStats.score += 1000;
                                scoreText.text = playerStats.score.ToString("0000000000");
                            
                                if (playerStats.finalScore > playerStats.score + 10000)
                                {
                                    playerStats.score += 10000;
                                    scoreText.text = playerStats.score.ToString("0000000000");
                                    
                                    if (playerStats.finalScore > playerStats.score + 100000)
                                    {
                                        playerStats.score += 100000;
                                        scoreText.text = playerStats.score.ToString("0000000000");

                                        if(playerStats.finalScore > playerStats.score + 1000000)
                                        {
                                            playerStats.score += 1000000;
                                            scoreText.text = playerStats.score.ToString("0000000000");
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
