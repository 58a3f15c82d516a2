using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the stars earned this round and saves level progress.
/// </summary>
public class StarBonusAmountText : MonoBehaviour
{
    public string levelToUnlock;
    public string levelProgressStars;
    public int indexOfNewLevelSelect;


    private PlayerStats playerStats;

    //Stores the text added to the canvas for displaying the amount of starBonus that is earned this round.
    private UnityEngine.UI.Text starBonusText;

    //Stores the amount of starBonus earned.
    private float starBonusAmount;

    // Start is called before the first frame update
    void Start()
    {
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
        starBonusText = GetComponent<UnityEngine.UI.Text>();

        //Amount of stars that the player earned this round.
        starBonusAmount = playerStats.stars;
        //Displays text.
        starBonusText.text = starBonusAmount + "X";

        // Three stars unlocks the next level, but only when a level key is set.
        if(starBonusAmount >= 3 && !string.IsNullOrEmpty(levelToUnlock))
        {
            PlayerPrefs.SetInt(levelToUnlock, 1);
            PlayerPrefs.SetInt("IndexOfLevel", indexOfNewLevelSelect);
        }

        // Stars are saved only when they beat the saved count, so a worse run keeps the better one.
        if(starBonusAmount > PlayerPrefs.GetFloat(levelProgressStars))
        {
            PlayerPrefs.SetFloat(levelProgressStars, starBonusAmount);
        }
    }
}
