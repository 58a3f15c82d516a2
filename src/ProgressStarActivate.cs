using UnityEngine;

/// <summary>
/// Lights one star once when playerStats.stars reaches this star's starsAmount.
/// </summary>
public class ProgressStarActivate : MonoBehaviour
{
    public float starsAmount;

    //Option to turn off stars that are in the scene.
    public ParticleSystem particles;
    private PlayerStats playerStats;
    private SpriteRenderer star;
    private bool activated = false;

    //Script that calls F(x) in SFX script when Ball collides.
    private MainSFXControllerScript mainSFXScript;
    // Start is called before the first frame update
    void Start()
    {
        star = gameObject.GetComponent<SpriteRenderer>();
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();

        particles = gameObject.GetComponentInChildren<ParticleSystem>();

        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }

    // Update is called once per frame
    void Update()
    {

        //Activate colored star in progress bar when star is earned by player.
        if( activated == false )
        {
            // Also lights when stars jumps past this value in one frame.
            if(playerStats.stars >= starsAmount)
            {
                // Color takes 0 to 1 components, so 255 clamps to plain white.
                star.color = new Color(255, 255, 255);
                particles.Play();

                // Latched so the particles and sound fire only once.
                activated = true;

                //SFX Play.
                CheckStarForAudio();
            }    
        }
    }

    /// <summary>
    /// Sound clips 20, 21 and 22 belong to stars 1, 2 and 3; any other starsAmount plays nothing.
    /// </summary>
    private void CheckStarForAudio()
    {
        if(starsAmount == 1)
        {
            mainSFXScript.audioClips[20].Play();
        }
        
        if(starsAmount == 2)
        {
            mainSFXScript.audioClips[21].Play();
        }

        if(starsAmount == 3)
        {
            mainSFXScript.audioClips[22].Play();
        }
    }

}
