using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds player values, clamped every frame: health between 0 and its start value, progress at 0 or
/// above.
/// </summary>
public class PlayerStats : MonoBehaviour
{
    public float damage;
    public float bombDamage;
    public float bombs;
    public float health;
    public float progress;
    public float stars; // for main screen

    public float damageMulitplier;
    public bool gameWin;

    public double score;
    public double finalScore;

    private float startHealth;

    // Start is called before the first frame update
    void Start()
    {
        // Start health is also the cap, so health packs cannot raise it above this.
        startHealth = health;
    }

    // Update is called once per frame
    void Update()
    {
        // Player health should not be less than 0
        if (health <= 0)
        {
            health = 0;
        }

        if (health >= startHealth)
        {
            health = startHealth;
        }

        // Player stars check
        if (progress <= 0)
        {
            progress = 0; // clamp stars to 0
        }
    }
}
