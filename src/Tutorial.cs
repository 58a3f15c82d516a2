using UnityEngine;

/// <summary>
/// Activates the overlay, an inactive object, once health drops below its starting value.
/// </summary>
public class Tutorial : MonoBehaviour
{

    public GameObject overlay;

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
            // Update never runs on an inactive object, so this script sits on an active one and
            // shows the overlay once.
            overlay.SetActive(true);
            Destroy(this);
        }
    }
}
