using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    public PlayerStats playerStats;

    public UnityEngine.UI.Text score;
    public UnityEngine.UI.Text playerHealth;
    public UnityEngine.UI.Text bombs;
    public UnityEngine.UI.Slider healthSlider;

    private float playerHealthOriginal;

    // Start is called before the first frame update
    void Start()
    {
        playerHealthOriginal = playerStats.health;
    }

    // Update is called once per frame
    void Update()
    {
        UpdateText();
        UpdateHealthSlider();
    }

    //Updates values that will displayed in the UI.
    void UpdateText()
    {
        // Pads to ten digits, so 1234 shows as 0000001234.
        score.text = string.Empty + playerStats.score.ToString("0000000000");
        playerHealth.text = string.Empty +  playerStats.health.ToString() + "/\n" + playerHealthOriginal.ToString() + "HP";
        bombs.text = string.Empty + playerStats.bombs.ToString();
    }

    void UpdateHealthSlider()
    {
        // Health as a fraction of the starting value, for example 30 of 40 gives 0.75.
        healthSlider.value = (playerStats.health / playerHealthOriginal);
    }
}
