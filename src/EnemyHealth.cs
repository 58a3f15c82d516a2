/*
 * Tracks one enemy's hit points and turns each 2D collision into damage, score and on-screen
 * feedback. A hit takes PlayerStats.damage times the PlayerBallStats multiplier of whatever it
 * collides with, and subtracts that from health and playerStats.progress; twice that amount goes
 * to score. A hit faster than slowMoMinCollVel starts slow motion on the shared
 * TimeScaleController, or, if slow motion is already on, raises the multiplier, refreshes its
 * duration and deepens it. It then spawns a multiplier number whose size and colour follow the
 * multiplier. Update watches health and, once it reaches zero or below, pays out the kill score,
 * spawns effects and an optional health pack, and destroys the enemy.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealth : MonoBehaviour
{
    public float health;
    public int score;

    public PlayerStats playerStats;
    public GameObject damageNumber, multiplierNumber, pointsNumber, deathParticleExplosion;
    public GameObject healthPack;
    
    private TimeScaleController timeScaleController;
    public float slowMoMinCollVel;

    public bool slowmo;

    private MainSFXControllerScript mainSFXScript;

    private Animator anim;

    private float damage;
    private float damageMultiplier;
    private float originalHealth;
    // Start is called before the first frame update
    void Start()
    {

        originalHealth = health;
        // Both controllers are found by tag once, so the scene must hold objects tagged
        // TimeScaleController and SFXMain before this Start runs, and every later collision
        // depends on these cached references.
        timeScaleController = GameObject.FindGameObjectWithTag("TimeScaleController").GetComponent<TimeScaleController>();
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
        // The Animator is optional; when it is absent, anim stays null and the hit trigger is
        // skipped.
        if(gameObject.GetComponent<Animator>() != null)
        {
            anim = gameObject.GetComponent<Animator>();
        }
    }


    void OnCollisionEnter2D(Collision2D other)
    {
        if( anim != null)
        {
            anim.SetTrigger("hit");
        }
        
        // Only a collision whose relative speed is above slowMoMinCollVel changes slow motion or
        // the multiplier; slower hits still deal damage further down.
        if (other.relativeVelocity.magnitude > slowMoMinCollVel)
        {
            // This check comes before the one that switches slow motion on. A hit that starts slow
            // motion therefore adds 1 only once. If the two blocks were swapped, that first hit
            // would fall into both and add 2.
            if (timeScaleController.slowmo == true)
            {
                other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier +=1f;

                // Each further hard hit during slow motion resets the remaining duration back to
                // tempDuration.
                timeScaleController.slowMoDuration = timeScaleController.tempDuration;

                // The scale shrinks by a factor of 1.3 per hit only while it is above 0.35. For
                // example, 0.5 becomes about 0.385 and then about 0.296, after which it stops. It
                // can therefore end a little under 0.35.
                if(timeScaleController.slowmoScale > 0.35)
                {
                    timeScaleController.slowmoScale /= 1.3f;
                }

                // A sound is picked by the new multiplier: 3, 4 and 5 each have their own clip,
                // and 6 or more share one.
                if(other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier == 3f)
                {
                    mainSFXScript.audioClips[8].Play();
                }
                if(other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier == 4f)
                {
                    mainSFXScript.audioClips[9].Play();
                }
                if(other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier == 5f)
                {
                    mainSFXScript.audioClips[10].Play();
                }
                if(other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier >= 6f)
                {
                    mainSFXScript.audioClips[11].Play();
                }



            }
            
            if (timeScaleController.slowmo == false)
            {
                mainSFXScript.audioClips[7].Play();
                timeScaleController.slowmo = true;
                other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier +=1f;
            }
            GameObject multiplier = Instantiate(multiplierNumber, transform.position, Quaternion.Euler(Vector3.zero));
            multiplier.transform.position = gameObject.transform.position;

                // Below 5 the popup grows by multiplier/6.2 on each axis; for example, 3 adds
                // about 0.48. From 5 upward it is capped at 0.806, which is about 5/6.2, so the
                // size stops growing.
                if (other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier < 5)
                {
                    multiplier.transform.localScale += new Vector3(other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier / 6.2f,
                    other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier / 6.2f, 0f);
                }
                else if(other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier >= 5)
                {
                    multiplier.transform.localScale += new Vector3(.806f, .806f, 0f);
                }
                    // Instantiate has already run FloatingNumbers.OnEnable, which set its own
                    // default value, so this assignment overrides it before that component's Start
                    // shows the number.
                    multiplier.GetComponent<FloatingNumbers>().damageNumber = other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier;

                

                multiplier.GetComponentInChildren<Text>().color = ChangeColorText(other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier);


        }

        // Multipliers 1 and 2 play the same clip on any collision, fast or slow.
        if( other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier == 1)
        {
            mainSFXScript.audioClips[6].Play();
        }

        if( other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier == 2)
        {
            mainSFXScript.audioClips[6].Play();
        }

        damage = playerStats.damage;
        damageMultiplier = other.gameObject.GetComponent<PlayerBallStats>().damageMultiplier;
        // Example: damage 10 and multiplier 3 take 30 from health and from progress, and add 60 to
        // score.
        health -= damage * damageMultiplier;
        playerStats.progress -=  (damage * damageMultiplier);
        playerStats.score += damage * (damageMultiplier * 2f);

        GameObject damageNumberObj = Instantiate(damageNumber, transform.position, Quaternion.Euler(Vector3.zero));
        damageNumberObj.transform.position = gameObject.transform.position;
        // As with the multiplier popup, this overrides the value FloatingNumbers computed in
        // OnEnable, so the displayed damage includes the ball's multiplier.
        damageNumberObj.GetComponent<FloatingNumbers>().damageNumber = damage * damageMultiplier;
    }

    // Update is called once per frame
    void Update()
    {
        // Destroy is deferred to the end of the frame, so the health-pack spawn after it can still
        // read this object's transform.
        if(health <= 0)
        {
            playerStats.score += score;
            mainSFXScript.audioClips[13].Play();
            Instantiate(deathParticleExplosion, transform.position, Quaternion.Euler(Vector3.zero));
            GameObject pointsNumberObj = Instantiate(pointsNumber, transform.position, Quaternion.Euler(Vector3.zero));
            pointsNumberObj.transform.position = gameObject.transform.position;
            pointsNumberObj.gameObject.GetComponent<FloatingPointsOnDestroy>().pointsNumber = score;
            Destroy(gameObject);

            if(healthPack != null)
            {
                GameObject healthPackObj = Instantiate(healthPack, transform.position, Quaternion.Euler(Vector3.zero));
                healthPackObj.transform.position = gameObject.transform.position;
            }
            
        }
    }

    /// <summary>
    /// Multipliers 3 to 14 cycle through four colours, repeating every four steps (3, 7 and 11
    /// match). Any other value, including 1, 2, 15 and up or a non-whole number, gets the final
    /// default colour.
    /// </summary>
    Color ChangeColorText(float multiplier)
    {
        if (multiplier == 3)
           return new Color(0.84f, 0.67f, 1f);

        if (multiplier == 4)
           return new Color(0.86f, 1f, 0.171f);

        if (multiplier == 5)
            return new Color(0.255f, 0.219f, 0.67f);

        if (multiplier == 6)
            return new Color(1f, 0.171f, 0.171f);

        if (multiplier == 7)
            return new Color(0.84f, 0.67f, 1f);

        if (multiplier == 8)
            return new Color(0.86f, 1f, 0.171f);

        if (multiplier == 9)
            return new Color(0.255f, 0.219f, 0.67f);

        if (multiplier == 10)
            return new Color(1f, 0.171f, 0.171f);

        if (multiplier == 11)
            return new Color(0.84f, 0.67f, 1f);

        if (multiplier == 12)
            return new Color(0.86f, 1f, 0.171f);

        if (multiplier == 13)
            return new Color(0.255f, 0.219f, 0.67f);

        if (multiplier == 14)
            return new Color(1f, 0.171f, 0.171f);



        else return new Color(.5f, .8f, .9f);
    }


}
