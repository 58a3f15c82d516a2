/*
 * Adds this object's score to the shared player stats when destroyed.
 */
using UnityEngine;

public class PointsOnDestroy : MonoBehaviour
{
    public PlayerStats playerStats;
    public int score;


    private void OnDestroy()
    {
        playerStats.score = playerStats.score + score;
    }
}
