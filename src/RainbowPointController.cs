using UnityEngine;

/// <summary>
/// Awards the rainbow bonus when all seven pieces are lit, then runs a frame-counted celebration
/// before resetting.
/// </summary>
public class RainbowPointController : MonoBehaviour
{
    
    public float score;

    public GameObject pointsNumber;
    public GameObject pointsNumberTransform;
    
    public PlayerStats playerStats;

    //LeftSide Particles.
    public ParticleSystem leftParticles;
    public ParticleSystem rightParticles;

    public SpriteRenderer[] rainbowPieces;

    public float timeTillRainbowDissapears;
    public float originalTimeTillDissapears;
    private bool awardPointsRainbow;


    private RainbowPlayerDetect[] rainbowPlayerDetectScript;

    //Script that calls F(x) in SFX script.
    private MainSFXControllerScript mainSFXScript;

    // Start is called before the first frame update
    void Start()
    {
        originalTimeTillDissapears = timeTillRainbowDissapears;

        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
    }

    // Update is called once per frame
    void Update()
    {
        //Check if all trigger boxes are hit.
        if( rainbowPieces[0].enabled == true && rainbowPieces[1].enabled == true && rainbowPieces[2].enabled == true && 
            rainbowPieces[3].enabled == true && rainbowPieces[4].enabled == true && rainbowPieces[5].enabled == true && 
            rainbowPieces[6].enabled == true && timeTillRainbowDissapears <= originalTimeTillDissapears )
        {
            awardPointsRainbow = true;
        }

        // Only the first frame after completion passes this, because the countdown below drops the
        // timer under the original value in that same frame. That prevents a repeat award.
        if(awardPointsRainbow == true && timeTillRainbowDissapears >= originalTimeTillDissapears)
        {
            //SFX Play.
            mainSFXScript.audioClips[19].Play();

            playerStats.score = playerStats.score + score;

            //Instantiate points popup at the points position.
            GameObject pointsPopupText = Instantiate(pointsNumber, pointsNumberTransform.transform.position, Quaternion.Euler(Vector3.zero));

            //Position for GameObject to instantiate at.
            pointsPopupText.transform.position = pointsNumberTransform.transform.position;
            //Sets score text based on value in this script.
            pointsPopupText.gameObject.GetComponent<FloatingPointsOnDestroy>().pointsNumber = score;
        }

        //If the score is already awarded, turn particles on.
        if(awardPointsRainbow == true)
        {
            // The countdown runs in frames. It also keeps the pieces lit through
            // RainbowPlayerDetect until reset.
            timeTillRainbowDissapears -= 1;

            if(leftParticles.isEmitting == false)
            {
                leftParticles.Play();
                rightParticles.Play();
            }
        }

        //If the timer is done, turn off bool for awarding score and set time till rainbow disappears back to original. Turn particles off as well.
        if(timeTillRainbowDissapears <= 0)
        {
            awardPointsRainbow = false;
            timeTillRainbowDissapears = originalTimeTillDissapears;

            leftParticles.Stop();
            rightParticles.Stop();
        }

    }
}
