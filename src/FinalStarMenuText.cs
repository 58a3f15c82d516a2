using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the star bonus on the results screen and counts it down. Awake computes the bonus as stars
/// times score, so FinalScoreMenuText's Start can add the full amount to finalScore. After waitTime
/// frames, each Update subtracts from the bonus and redraws it as ten zero-padded digits. The
/// countdown only changes this display copy, not the score total.
/// </summary>
public class FinalStarMenuText : MonoBehaviour
{
    public float waitTime;

    Text starText;
    PlayerStats playerStats;
    public double starBonusScore;

    void Awake()
    {
        starText = GetComponent<Text>();
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
        // Example: 3 stars with a score of 1200 give a bonus of 3600.
        starBonusScore = playerStats.stars * playerStats.score;
        Debug.Log("Star Bonus Score: " + starBonusScore);
        starText.text = starBonusScore.ToString("0000000000");

    }

    // Update is called once per frame
    void Update()
    {
        UpdateMenuText();
    }

    void UpdateMenuText()
    {
       
    
            // waitTime counts frames, not seconds, and is held at 0 after it expires.
            waitTime--;
            if(waitTime <= 0)
            {
                waitTime = 0;

                

                // The steps cascade within one frame: 1, then 10, 100, 10000 and so on while the
                // rest stays above each threshold. There is no 1000 step. Example: 3600 goes to
                // 3599, 3589 and then 3489, a drop of 111 in that frame. The countdown stops once
                // less than 1 remains.
                if(starBonusScore >= 1)
                {
                   
                    starBonusScore -= 1;
                    starText.text = starBonusScore.ToString("0000000000");
                    if (starBonusScore > 10)
                    {
                        starBonusScore -= 10;
                        starText.text = starBonusScore.ToString("0000000000");
                    
                        if (starBonusScore > 100)
                        {
                            starBonusScore -= 100;
                            starText.text = starBonusScore.ToString("0000000000");   
                        
                            if (starBonusScore > 10000)
                            {
                                starBonusScore -= 10000;
                                starText.text = starBonusScore.ToString("0000000000");
                            
                                if (starBonusScore > 100000)
                                {
                                    starBonusScore -= 100000;
                                    starText.text = starBonusScore.ToString("0000000000");
                                    
                                    if (starBonusScore > 1000000)
                                    {
                                        starBonusScore -= 1000000;
                                        starText.text = starBonusScore.ToString("0000000000");

                                        if(starBonusScore > 10000000)
                                        {
                                            starBonusScore -= 10000000;
                                            starText.text = starBonusScore.ToString("0000000000");

                                            if(starBonusScore > 100000000)
                                            {
                                                starBonusScore -= 100000000;
                                                starText.text = starBonusScore.ToString("0000000000");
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
