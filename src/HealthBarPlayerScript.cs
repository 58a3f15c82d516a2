using UnityEngine;

public class HealthBarPlayerScript : MonoBehaviour
{
    public PlayerStats playerStats;

    float playerHealthPercent;
    float playerHealthFull;

    // Start is called before the first frame update
    void Start()
    {
        // Full health is read once at Start; later health is shown as a fraction of it, e.g. 50 of
        // 100 gives a 0.5 vertical scale.
        playerHealthFull = playerStats.health;
    }

    // Update is called once per frame
    void Update()
    {
        playerHealthPercent = playerStats.health / playerHealthFull;

        transform.localScale = new Vector3(1f, playerHealthPercent ,1f);
    }
}
