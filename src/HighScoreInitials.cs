/*
 * On click, stores the typed initials under levelName, saves PlayerPrefs at once and hides the
 * initials panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreInitials : MonoBehaviour
{
    public string levelName;
    public InputField initials;
    public GameObject highScoreInitialPanel;

    string playerName;

    private void OnMouseDown()
    {
        playerName = initials.text;
        PlayerPrefs.SetString(levelName, playerName);
        PlayerPrefs.Save();
        highScoreInitialPanel.SetActive(false);
    }
}
