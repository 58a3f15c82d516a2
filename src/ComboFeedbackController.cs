/*
 * Each frame shows the combo text for damageMultiplier: empty text below 2, and the matching
 * string for exactly 2 through 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComboFeedbackController : MonoBehaviour {

	public float damageMultiplier;
	public string combo2x;
	public string combo3x;
	public string combo4x;
	public string combo5x;
	public string combo6x;

	Text comboFeedbackText;

	void Start()
	{
		comboFeedbackText = gameObject.GetComponent<Text>();
	}
	void Update()
	{
		if (damageMultiplier < 2)
		{
			comboFeedbackText.text = string.Empty;
		}
		// Values above 6 or between whole numbers match no branch, so the last text stays on
		// screen.
		if (damageMultiplier == 2)
		{
			comboFeedbackText.text = string.Empty + combo2x;
		}
		if (damageMultiplier == 3)
		{
			comboFeedbackText.text = string.Empty + combo3x;
		}
		if (damageMultiplier == 4)
		{
			comboFeedbackText.text = string.Empty + combo4x;
		}
		if (damageMultiplier == 5)
		{
			comboFeedbackText.text = string.Empty + combo5x;
		}
		if (damageMultiplier == 6)
		{
			comboFeedbackText.text = string.Empty + combo6x;
		}

	}
}
