/*
 * Clicking this object deletes every PlayerPrefs key and logs it.
 */
using UnityEngine;

public class ResetHighScore : MonoBehaviour
{
    void OnMouseDown()
    {
        PlayerPrefs.DeleteAll();

        Debug.Log("Deleted all Player Prefs");
    }
}
