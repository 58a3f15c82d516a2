using UnityEngine;
using UnityEngine.UI;

public class TimeBonus2X : MonoBehaviour
{
    //FinalTimeMenuText Script Grab to be used for grabbing string variable from for  use.
    public FinalTimeMenuText finalTimeMenuText;

    //Time Bonus text from canvas to be displayed.
    private UnityEngine.UI.Text timeBonusText;

    //Stores time bonus to be multiplied by itself.
    private float timeBonus;

    
    
    // Start is called before the first frame update
    void Start()
    {
        timeBonusText = GetComponent<UnityEngine.UI.Text>();
        // Shows the multiplier read from FinalTimeMenuText as "NX".
        timeBonusText.text = finalTimeMenuText.timerBonusMultiplier.ToString() + "X";
    }
}
