using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only sets the intro caption; the animator is not touched here.
/// </summary>
public class GameStartScript : MonoBehaviour
{
    public Animator animator;
    public Text gameStartText;

    // Start is called before the first frame update
    void Start()
    {
        gameStartText.text = "Game Start!";
    }
}
