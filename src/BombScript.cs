/*
 * Fuse on a bomb attached to a ball. Once bombTimer runs out, it spawns the explosion, damages
 * every Enemy-layer collider within radius by the player's bombDamage, and destroys itself.
 */
using UnityEngine;

public class BombScript : MonoBehaviour
{
	public PlayerStats playerStats;
	public float bombTimer;
	public float radius;
	public GameObject damageExplosionNumber;
	public GameObject particleExplosion;


	Collider2D[] enemyColliders;


	void Start()
	{
		playerStats = GameObject.FindGameObjectWithTag("GameController").GetComponent<PlayerStats>();
	}


	void Update()
	{
		bombTimer -= Time.deltaTime;

		if (bombTimer <= 0)
		{
			// The parent is the ball the bomb was attached to, so the effect appears wherever the
			// ball is at that moment.
			Instantiate(particleExplosion, this.transform.parent.position, Quaternion.Euler(Vector3.zero));
			enemyColliders = Physics2D.OverlapCircleAll(this.transform.position, radius, LayerMask.GetMask("Enemy"));

			foreach(Collider2D enemy in enemyColliders)
			{
				// Each enemy hit must carry an EnemyHealth component.
				enemy.gameObject.GetComponent<EnemyHealth>().health -= playerStats.bombDamage;
				// Score rises by the bomb damage per enemy; e.g. 3 enemies at 20 damage give 60.
				playerStats.score += playerStats.bombDamage;
			}
			Destroy(gameObject);
		}
	}


}
