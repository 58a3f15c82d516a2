/*
 * Pays this object's score once each time a BounceOutOfHole hole captures a ball, which it detects
 * by watching that hole's waitTime drop below its start value. LateUpdate runs set, pay and reset
 * in that order, with timer acting as a latch that is 0 when open and 1 once paid. Each payout
 * also spawns a floating number showing the points.
 */
using UnityEngine;
using UnityEngine.UI;

public class AwardPointsInHole : MonoBehaviour
{

	public float score;
	public BounceOutOfHole bounceOutOfHoleScript;
	public GameObject pointsNumber;
	public PlayerStats playerStats;
	private float waitTimeHolder;
	public bool awardPoints;
	private float timer;
	private Animator anim;


	// Use this for initialization
	void Start()
	{
		waitTimeHolder = bounceOutOfHoleScript.waitTime;
		if(gameObject.GetComponent<Animator>() != null)
		{
			anim = gameObject.GetComponent<Animator>();
		}
	}

	void LateUpdate()
	{
		SetAwardPointsInAction();
		AwardPointsIfHavent();
		ResetTimer();
	}

	private void SetAwardPointsInAction()
	{
		// This is true on every frame of a countdown, so the hit trigger fires repeatedly and
		// awardPoints is set again after each payout.
		if (bounceOutOfHoleScript.waitTime < waitTimeHolder)
		{
			awardPoints = true;
			if(anim != null)
			{
				anim.SetTrigger("hit");
			}
		}
	}


	private void AwardPointsIfHavent()
	{
		if (awardPoints && timer == 0)
		{
			// For example, a score of 100 added to 250 gives 350, and the latch limits this to
			// once per capture.
			playerStats.score = playerStats.score + score;
			GameObject floatingAwardingPoints = Instantiate(pointsNumber, this.transform.position, Quaternion.Euler(Vector3.zero));
			floatingAwardingPoints.transform.position = this.transform.position;
			floatingAwardingPoints.gameObject.GetComponent<FloatingPointsOnDestroy>().pointsNumber = score;
			awardPoints = false;
			timer++;
		}

	}

	private void ResetTimer()
	{
		// The latch reopens only once waitTime is back at its start value, and the finished hold
		// is cleared so it does not pay again.
		if(awardPoints && bounceOutOfHoleScript.waitTime == waitTimeHolder)
		{
			timer = 0;
			awardPoints = false;
		}
	}

}
