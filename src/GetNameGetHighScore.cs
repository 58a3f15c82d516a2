using UnityEngine;
using UnityEngine.UI;

public class GetNameGetHighScore : MonoBehaviour
{
    public string levelName;
    public string levelNameName;
    public Text name;
    public Text score;

    // Start is called before the first frame update
    void Start()
    {
        // Set high score
        score.text = PlayerPrefs.GetInt(levelName, 0).ToString("0000000000");

        //Set name
        name.text = PlayerPrefs.GetString(levelNameName, "AAA");
    }
}
