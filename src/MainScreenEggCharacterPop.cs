/*
 * When no Enemy-tagged object is left, unlocks the hidden level once. It shows the unlocked
 * sprite, sets the BrickBreakerUnlocked flag, and saves index 3 for LevelSelectLevelIndexStart to
 * restore. The flag check stops this from repeating.
 */
using UnityEngine;

public class MainScreenEggCharacterPop : MonoBehaviour
{
    public GameObject levelUnlockedSprite;
    public Transform spriteTransform;

    void Update()
    {
        if (GameObject.FindGameObjectWithTag("Enemy") == null)
        {
            if (PlayerPrefs.GetInt("BrickBreakerUnlocked") != 1)
            {
                Debug.Log("Unlock Secret Main Level");
                Debug.Log("Display TEXT here!! Secret!!");
                Instantiate(levelUnlockedSprite, spriteTransform);
                PlayerPrefs.SetInt("BrickBreakerUnlocked", 1);
                PlayerPrefs.SetInt("IndexOfLevel", 3);

            }
        }
    }
}
