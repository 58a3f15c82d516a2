using UnityEngine;

/// <summary>
/// Shows the name of the current music track's AudioSource object.
/// </summary>
public class SongTitleTextGrab : MonoBehaviour
{
    private UnityEngine.UI.Text songTitle;
    private BGMSingleton bGMScript;
    
    // Awake is called when the script instance is being loaded
    void Awake()
    {
        if(GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>().isActiveAndEnabled == true)
        {
            bGMScript = GameObject.FindGameObjectWithTag("BGM").GetComponent<BGMSingleton>();
        }

        songTitle = GetComponent<UnityEngine.UI.Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if( bGMScript != null)
        {
            // trackNumber must be a valid index into bgm.
            songTitle.text = (bGMScript.bgm[bGMScript.trackNumber]).name;
        }
    }
}
