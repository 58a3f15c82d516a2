using UnityEngine;

/// <summary>
/// Activates this object once health drops below its starting value.
/// </summary>
public class Tutorial : MonoBehaviour
{

    private float startHealth;
    private PlayerStats playerStats;
    // Start is called before the first frame update
    void Start()
    {
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();

        startHealth = playerStats.health;
    }

    // Update is called once per frame
    void Update()
    {
        if(playerStats.health < startHealth)
        {
            // Update never runs on an inactive object, so this can only fire while the object is
            // already active.
            gameObject.SetActive(true);
        }
    }
}
