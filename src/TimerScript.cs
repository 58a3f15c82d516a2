using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour
{
    public UnityEngine.UI.Text timerText;

    public bool timerOn = false;
    public float secondsCount;
    public int minuteCount;
    public int hourCount;

 
    // Update is called once per frame
    void Update()
    {
        if(timerOn)
        {
            UpdateTimerUI();
        }
        
    }
    
    //Updates the timer based on the ammount of time passed since the timer started.
    public void UpdateTimerUI ()
    {
        //Counts second.
        secondsCount += Time.deltaTime;
        // The text is built before the rollover check, so "60" can show for one frame.
        timerText.text = minuteCount.ToString("00") + ":" + Mathf.FloorToInt(secondsCount).ToString("00");

        //Counts minutes and sets second count back to zero.
        if (secondsCount >= 60)
        {
            minuteCount++;
            // Setting it to zero drops the fraction of a second past 60.
            secondsCount = 0;
        }
        //Counts hours and sets minutes back to zero.
        else if (minuteCount >= 60)
        {
            hourCount++;
            minuteCount = 0;
        }

    }

}
