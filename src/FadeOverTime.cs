using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a Text's alpha linearly from 1 to 0 over timeToFade seconds of scaled time.
/// </summary>
public class FadeOverTime : MonoBehaviour
{
    public float timeToFade;
    

    private float alpha;
    private float initialTimetoFade;
    // Start is called before the first frame update
    void Start()
    {
        initialTimetoFade = timeToFade;
    }

    // Update is called once per frame
    void Update()
    {
        if(gameObject.GetComponent<Text>() != null)
        {
            

            // On the first frame alpha is still its default of 0, so the text starts out invisible
            // for one frame.
            gameObject.GetComponent<Text>().color = new Color(gameObject.GetComponent<Text>().color.r, gameObject.GetComponent<Text>().color.g, gameObject.GetComponent<Text>().color.b, alpha);
            timeToFade -= Time.deltaTime;

            // Once timeToFade passes zero the alpha turns negative.
            alpha = timeToFade / initialTimetoFade;
        }
    }
}
