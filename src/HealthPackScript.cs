/*
 * Heals the player when a collider enters this pack's trigger. It adds healthPackValue to the
 * PlayerStats on the GameController-tagged object, spawns a floating number with that value, then
 * destroys the pack so it heals only once.
 */
using UnityEngine;

public class HealthPackScript : MonoBehaviour
{
    public float healthPackValue;
    public GameObject healthNumber;
    private PlayerStats playerStats;

    // Start is called before the first frame update
    void Start()
    {
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
    }

    private void OnTriggerEnter2D()
    {
        // Health above the start value is clamped back by PlayerStats.Update.
        playerStats.health = playerStats.health + healthPackValue;

        GameObject healthNumberObj = Instantiate(healthNumber, transform.position, Quaternion.Euler(Vector3.zero));
        healthNumberObj.transform.position = gameObject.transform.position;
        healthNumberObj.gameObject.GetComponent<FloatingPointsOnDestroy>().pointsNumber = healthPackValue;

        Destroy(this.gameObject);
    }
}
