/*
 * On any collision whose relative speed exceeds slowMoMinCollVel, turns on slow motion in the
 * shared controller and sets its duration to tempDuration. Every such hit sets the duration again,
 * even while slow motion is already running.
 */
using UnityEngine;

public class TimeScaleScript : MonoBehaviour
{

    private TimeScaleController timeScaleController;
    public float slowMoMinCollVel;
    public bool slowmo;

    // Start is called before the first frame update
    void Start()
    {
         timeScaleController = GameObject.FindGameObjectWithTag("TimeScaleController").GetComponent<TimeScaleController>(); 
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        // Uses the full magnitude of both axes: a relative velocity of (3, 4) counts as 5.
        if (coll.relativeVelocity.magnitude > slowMoMinCollVel)
        {
            if (!timeScaleController.slowmo)
            {
                timeScaleController.slowmo = true;
            }

            if (timeScaleController.slowmo)
            {
                 timeScaleController.slowMoDuration = timeScaleController.tempDuration;
            }
        }
    }
}
