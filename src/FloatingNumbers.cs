using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a floating damage or multiplier number. OnEnable sets a default of damage times
/// damageMulitplier, then Start writes the value and postfix into the text once. Update moves the
/// number upward at moveSpeed per second of scaled time.
/// </summary>
public class FloatingNumbers : MonoBehaviour
{
    public float moveSpeed;
    public float damageNumber;
    public string postfixString;
    public Text displayNumber;
    PlayerStats playerStats;

    /// <summary>
    /// OnEnable runs inside Instantiate, so a spawner such as EnemyHealth can overwrite
    /// damageNumber right afterwards.
    /// </summary>
    void OnEnable()
    {

       playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
       damageNumber =  playerStats.damage * playerStats.damageMulitplier;
    }
    // Start is called before the first frame update
    void Start()
    {
        
        // The text is written only here, so changes to damageNumber after Start are not shown.
        displayNumber.text = string.Empty + damageNumber + postfixString;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + moveSpeed * Time.deltaTime, transform.position.z);
    }
}
