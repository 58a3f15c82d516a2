/*
 * Restores the saved IndexOfLevel in Awake, before the controller's Start spawns its first panel;
 * a missing key gives 0.
 */
using UnityEngine;

public class LevelSelectLevelIndexStart : MonoBehaviour
{
    private LevelSelectController levelSelectController;
    void Awake()
    {
        levelSelectController = GetComponent<LevelSelectController>();
        levelSelectController.indexOfLevel = PlayerPrefs.GetInt("IndexOfLevel");// Find saved index
    }
    
}
