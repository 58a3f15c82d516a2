/*
 * Shows the congratulations object once, when all four ProgressStars keys are 3 or more and
 * GameWon is still 0. It then stores GameWon as 1 so later loads skip it.
 */
using UnityEngine;

public class GameWon : MonoBehaviour
{
    public string levelUnlockedName_1;
    public string levelUnlockedName_2;
    public string levelUnlockedName_3;

    public GameObject congratulations;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("GameWon", 0) == 0 && PlayerPrefs.GetFloat("DinoMountainProgressStars") >= 3 && PlayerPrefs.GetFloat("SpacePlaceProgressStars") >= 3 && PlayerPrefs.GetFloat("FriendlyForestProgressStars") >= 3 && PlayerPrefs.GetFloat("BrickBreakerProgressStars") >= 3)
        {
            congratulations.gameObject.SetActive(true);
            PlayerPrefs.SetInt("GameWon", 1); // True
        }
    }
}
