/*
 * Shows a floating bomb-damage number. Start sets the value from bombDamage times
 * damageMulitplier; because Start runs after spawning, it replaces any value given at spawn. Each
 * frame rewrites the text and moves the number upward at moveSpeed per second of scaled time.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingExplosionNumbers : MonoBehaviour
{
    public float moveSpeed;
    public float damageNumber;
    public Text displayNumber;
    PlayerStats playerStats;
    // Start is called before the first frame update
    void Start()
    {
         playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
         damageNumber = playerStats.bombDamage * playerStats.damageMulitplier;
    }

    /// <summary>
    /// Movement uses scaled deltaTime, so the number rises more slowly during slow motion.
    /// </summary>
    void Update()
    {
        displayNumber.text = string.Empty + damageNumber;
        transform.position = new Vector3(transform.position.x, transform.position.y + moveSpeed * Time.deltaTime, transform.position.z);
    }
}
