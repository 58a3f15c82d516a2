using UnityEngine;

public class HealthBarScript : MonoBehaviour
{

    public EnemyHealth enemyHealth;

    float enemyHealthPercent;
    float enemyHealthFull;

    // Start is called before the first frame update
    void Start()
    {
        // Starting health is the full width; e.g. 30 of 120 left gives 0.25 horizontal scale.
        enemyHealthFull = enemyHealth.health;
    }

    // Update is called once per frame
    void Update()
    {
        enemyHealthPercent = enemyHealth.health / enemyHealthFull;

        transform.localScale = new Vector3(enemyHealthPercent, 1f ,1f);
    }
}
