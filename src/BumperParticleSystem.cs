/*
 * Spawns the particle prefab at the bumper's position, with no rotation, on each collision.
 */
using UnityEngine;

public class BumperParticleSystem : MonoBehaviour {
	public GameObject bumperParticleSystem;

	void OnCollisionEnter2D(Collision2D other)
	{
		Instantiate(bumperParticleSystem, this.transform.position, Quaternion.Euler(Vector3.zero));
	}
}
