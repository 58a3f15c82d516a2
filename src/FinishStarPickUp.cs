/*
 * Ends a run in a win when something enters this trigger. On the first entry, it plays the finish
 * sound, sets gameOver and gameWin, and hides that object's sprite and trail. It also switches on
 * the multi-ball safety object. Afterwards, FixedUpdate keeps the star on that object's position
 * while gameOver stays true. The entering object needs SpriteRenderer and TrailRenderer
 * components.
 */
using UnityEngine;

public class FinishStarPickUp : MonoBehaviour
{
    GameControllerScript gameControllerScript;
    PlayerStats playerStats;
    GameObject player;
    private MainSFXControllerScript mainSFXScript;
    private MulitBallControllerScript mulitBallControllerScript;

    // Start is called before the first frame update
    void Start()
    {
        gameControllerScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameControllerScript>();
        playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
        mainSFXScript = GameObject.FindGameObjectWithTag("SFXMain").GetComponent<MainSFXControllerScript>();
        mulitBallControllerScript = GameObject.FindGameObjectWithTag("MultiBall").GetComponent<MulitBallControllerScript>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // The gameWin check lets the pickup happen only once per run; later entries do nothing.
        if(playerStats.gameWin == false)
        {
            
            mainSFXScript.audioClips[14].Play();
            
            gameControllerScript.gameOver = true;
            playerStats.gameWin = true;
            player = other.gameObject;
            
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<TrailRenderer>().enabled = false;
            mulitBallControllerScript.multiBallSafety.SetActive(true);
        }
    }

    void FixedUpdate()
    {
       if(gameControllerScript.gameOver == true)
        {
            // player is only set by this star's own pickup, so a game over caused elsewhere leaves
            // the star where it is.
            if(player != null)
            {
                gameObject.transform.position = player.transform.position;
            }
        }
        
    }
}
