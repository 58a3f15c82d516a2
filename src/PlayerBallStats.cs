using UnityEngine;

public class PlayerBallStats : MonoBehaviour
{
    public float damageMultiplier;
    private float originalMultiplier;

    private TimeScaleController timeScaleController;
    private ComboFeedbackController comboFeedbackController;

    // Start is called before the first frame update
    void Start()
    {
        originalMultiplier = damageMultiplier;
        timeScaleController = GameObject.FindGameObjectWithTag("TimeScaleController").GetComponent<TimeScaleController>();
        comboFeedbackController = GameObject.FindGameObjectWithTag("ComboFeedbackController").GetComponent<ComboFeedbackController>();

    }

    /// <summary>
    /// Combo damage only counts during slow motion; when slowmo ends, both values reset.
    /// </summary>
    void Update()
    {
        if (damageMultiplier > originalMultiplier)
        {
            // Only passes on raised multipliers to the combo display.
            comboFeedbackController.damageMultiplier = damageMultiplier;
        }
        if (!timeScaleController.slowmo) // if slow motion is off then return damage to normal
        {
            damageMultiplier = originalMultiplier;// Reset db to original
            comboFeedbackController.damageMultiplier = 1;// Set the db to return to 1 after slowmo ends
        }
    }
}
