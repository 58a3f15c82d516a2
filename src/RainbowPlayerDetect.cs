/*
 * Lights one rainbow piece for a while after a player ball enters it, and keeps it lit while the
 * parent controller's countdown is below its start.
 */
using UnityEngine;

public class RainbowPlayerDetect : MonoBehaviour
{
    public float timeEnabled;
    private float timer;
    private SpriteRenderer sprite;

    //Reference to RainbowPointController.
    private RainbowPointController rainbowPointControllerScript;

    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        rainbowPointControllerScript = gameObject.GetComponentInParent<RainbowPointController>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" || other.tag == "PlayerMulti")
        {
            // Adds rather than resets, so repeated hits stack the lit time.
            timer = timer + timeEnabled;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(timer > 0)
        {
            sprite.enabled = true;
            // Counts down one unit per frame, not by seconds, so timeEnabled is in frames.
            timer--; 
        }
        

        if(timer <= 0)
        {
            sprite.enabled = false;
            // Clamps leftovers such as 0.5 minus 1, which gives -0.5, back to zero.
            timer = 0;
        }

        // Runs last, so it overrides the disable above while the rainbow is active.
        if(rainbowPointControllerScript.timeTillRainbowDissapears < rainbowPointControllerScript.originalTimeTillDissapears)
        {
            sprite.enabled = true;

        }
    }
}
