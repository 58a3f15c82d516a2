/*
 * Recolors star sprites from the saved count under levelProgressStars. A value of 2 recolors
 * stars[0] and stars[1] only, and a value of 3 needs at least three entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectProgressStars : MonoBehaviour
{
    public string levelProgressStars;
    public SpriteRenderer[] stars;

    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetFloat(levelProgressStars) >= 1)
        {
            stars[0].color = new Color(255f, 255f, 255f);
        }
        if (PlayerPrefs.GetFloat(levelProgressStars) >= 2)
        {
            stars[1].color = new Color(255f, 255f, 255f);

        }

        if (PlayerPrefs.GetFloat(levelProgressStars) >= 3)
        {
            stars[2].color = new Color(255f, 255f, 255f);
        }

    }
}
