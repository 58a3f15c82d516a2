/*
 * If any bombs remain, a click spends one and attaches a bomb to every Player and PlayerMulti ball
 * at once.
 */
using UnityEngine;

public class ClickBombButton : MonoBehaviour
{

	public GameObject bomb;
	GameObject[] players;
	GameObject[] playersMulti;

	PlayerStats playerStats;

    void Start()
    {
		playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
	}


    void OnMouseDown()
	{
		if (playerStats.bombs > 0)
		{
			Debug.Log("Clicked the bomb button");
			playerStats.bombs -= 1;
			players = GameObject.FindGameObjectsWithTag("Player");
			playersMulti = GameObject.FindGameObjectsWithTag("PlayerMulti");
			foreach (GameObject ball in players)
			{
				// Making the ball the bomb's parent lets the bomb follow the ball until its
				// BombScript fuse runs out.
				Instantiate(bomb, ball.transform.position, Quaternion.Euler(Vector3.zero), ball.transform);
			}
			foreach (GameObject ball in playersMulti)
			{
				Instantiate(bomb, ball.transform.position, Quaternion.Euler(Vector3.zero), ball.transform);
			}
		}
	}
}
