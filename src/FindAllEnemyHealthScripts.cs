/*
 * When enabled, adds the current health of every active EnemyHealth in the scene to
 * playerStats.progress. Progress then holds the total enemy health that EnemyHealth subtracts from
 * on each hit. Each enable adds the totals again.
 */
using UnityEngine;

public class FindAllEnemyHealthScripts : MonoBehaviour
{

    PlayerStats playerStats;

    void OnEnable()
    {
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();

        EnemyHealth[] components = (EnemyHealth[])FindObjectsOfType(typeof(EnemyHealth));
        foreach(EnemyHealth comp in components)
        {
           
            playerStats.progress = playerStats.progress + comp.health;
        }
    }
}
