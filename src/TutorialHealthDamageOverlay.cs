using UnityEngine;

public class TutorialHealthDamageOverlay : MonoBehaviour
{
    private PauseGameScript pauseGameScript;

    public float timer = 20;
    // Start is called before the first frame update
    void Start()
    {
        pauseGameScript = GameObject.FindGameObjectWithTag("PauseGame").GetComponent<PauseGameScript>();
        timer = 20;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0) && timer < 0)
        {
            // Dismissing resumes the game.
            pauseGameScript.gamePaused = false;
            Destroy(gameObject);
        }
        timer -= 1;
    }
}
