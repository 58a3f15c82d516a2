/*
 * When the final menu starts, caches the star, time and score text components found on this object
 * or its children.
 */
using UnityEngine;
using UnityEngine.UI;

public class CalculateFinalScore : MonoBehaviour
{

	FinalStarMenuText finalStarMenuText;
	FinalTimeMenuText finalTimeMenuText;
	FinalScoreMenuText finalScoreMenuText;

	PlayerStats playerStats;

	GameControllerScript gameControllerScript;

	void Start()
	{
		finalStarMenuText = GetComponentInChildren<FinalStarMenuText>();
		finalTimeMenuText = GetComponentInChildren<FinalTimeMenuText>();
		finalScoreMenuText = GetComponentInChildren<FinalScoreMenuText>();
	}
}
