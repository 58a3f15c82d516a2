/*
 * Keeps the stored high score for levelName in step with the current run. Each frame, if
 * PlayerStats.finalScore beats the stored int, it overwrites it and sets the HighScore animator
 * flags on this text, the title, the congratulations text and the game-score text. The initials
 * panel opens only the first time, guarded by set. The shown value is reread from PlayerPrefs
 * every frame and padded to ten digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreSript : MonoBehaviour
{
    public string levelName;
    public GameObject newText;
    public Animator highScoreTitleText;
    public GameObject highScorePanelInitials;

    private Text highScoreText;
    private Animator animator;

    private PlayerStats playerStats;
    private Animator gameScoreText;
    private float highScore;
    private bool set;


    private void Awake()
    {
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
        highScoreText = gameObject.GetComponent<Text>();
        animator = gameObject.GetComponent<Animator>();

        gameScoreText = GameObject.FindGameObjectWithTag("ScoreText").GetComponent<Animator>();
    }

    private void Update()
    {
        UpdateHighScore();
        highScoreText.text = PlayerPrefs.GetInt(levelName, 0).ToString("0000000000");
    }

    void UpdateHighScore()
    {
        if (playerStats.finalScore > PlayerPrefs.GetInt(levelName, 0))
        {
            // finalScore is a double cast to int, so the fraction is dropped: 1234.9 is stored as
            // 1234.
            PlayerPrefs.SetInt(levelName, (int)playerStats.finalScore);
            animator.SetBool("HighScore", true);
            highScoreTitleText.SetBool("HighScore", true);

            // Congratulate text
            newText.SetActive(true);
            newText.GetComponent<Animator>().SetBool("HighScore", true);

            // Change color of game score
            gameScoreText.SetBool("HighScore", true);

            if (!set)
            {
                highScorePanelInitials.SetActive(true);
                set = true;
            }
        }
    }

}
