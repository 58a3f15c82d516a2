/*
 * Spawns the finish star under finishStarTransform once no object tagged Enemy remains; gameOver
 * ensures it spawns only once.
 */
using UnityEngine;

public class BrickBreakerFinishStar : MonoBehaviour
{

	public GameObject finishStar;
	public Transform finishStarTransform;

	float progressHolder;

	bool gameOver;


	void Start()
    {
        
    }

    void Update()
    {
		if (GameObject.FindGameObjectWithTag("Enemy") == null && !gameOver)
		{
			Instantiate(finishStar, finishStarTransform);
			gameOver = true;
		}

    }
}
