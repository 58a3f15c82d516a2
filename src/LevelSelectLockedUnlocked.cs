using UnityEngine;

public class LevelSelectLockedUnlocked : MonoBehaviour
{
    public string levelUnlockedName; // Level name whose unlock hides the locked screen

    // Start is called before the first frame update
    void Start()
    {
        // Only the value 1 counts as unlocked; an absent key reads as 0 and stays locked.
        if (PlayerPrefs.GetInt(levelUnlockedName) == 1)
        {
            gameObject.SetActive(false);
        }
    }
}
