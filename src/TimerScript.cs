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

        //Counts minutes and carries the seconds past 60.
        if (secondsCount >= 60)
        {
            minuteCount++;
            // Keeps the fraction of a second past 60.
            secondsCount -= 60;
        }
        //Counts hours and sets minutes back to zero.
        else if (minuteCount >= 60)
        {
            hourCount++;
            minuteCount = 0;
        }

        // Built after the rollover, so "60" never shows.
        timerText.text = minuteCount.ToString("00") + ":" + Mathf.FloorToInt(secondsCount).ToString("00");

    }

}
