/*
 * Checks the numeric rules under play. It covers the sound, slow-motion scale and multiplier
 * colour for each combo step, how many hits light each star, where the hole aims after the mini
 * boss falls, what multiball leaves on after game over, and what the final menu shows and saves
 * after a loss. Each test starts a round with Round, drives it with Hit and Host, and reads back
 * Stats, Text and scene components.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : Play
{
	[Fact]
	public void ComboSoundsColoursAndSlowMotionScaleFollowTheMultiplier()
	{
		Round();
		TimeScaleController slowMotion = Get<TimeScaleController>("TimeScale");
		string[] enemies = { "Enemy3", "Enemy3", "Enemy3", "Enemy2", "Enemy1", "Enemy2" };
		int[] sounds = { 7, 8, 9, 10, 11, 11 };
		// Slow motion starts at 0.5 for 2X and is divided by 1.3 for 3X and 4X. It then holds at
		// 0.5/1.69, about 0.296.
		float[] scales = { 0.5f, 0.5f / 1.3f, 0.5f / 1.3f / 1.3f, 0.5f / 1.3f / 1.3f, 0.5f / 1.3f / 1.3f, 0.5f / 1.3f / 1.3f };
		(float, float, float)[] colours = new (float, float, float)[enemies.Length];
		for (int i = 0; i < enemies.Length; i++)
		{
			Quiet();
			Hit(enemies[i]);
			Assert.Equal(i + 2, Ball.GetComponent<PlayerBallStats>().damageMultiplier);
			Assert.True(Sound(sounds[i]));
			Assert.Equal(scales[i], slowMotion.slowmoScale, 4);
			// The newest floating number with an X postfix is the multiplier display for this hit.
			Color c = Object.FindObjectsOfType(typeof(FloatingNumbers)).Cast<FloatingNumbers>().Last(n => n.postfixString == "X").displayNumber.color;
			colours[i] = (c.r, c.g, c.b);
		}
		Assert.Equal((0.5f, 0.8f, 0.9f), colours[0]);
		Assert.Equal((0.84f, 0.67f, 1f), colours[1]);
		Assert.Equal((1f, 0.171f, 0.171f), colours[4]);
		// Multiplier 7 shows the same colour as multiplier 3.
		Assert.Equal(colours[1], colours[5]);
	}

	[Fact]
	public void StarsFollowTheBarAtAQuarterSixTenthsAndNineTenths()
	{
		Round();
		string[] hits = Enumerable.Repeat("Enemy1", 10).Concat(Enumerable.Repeat("Enemy2", 10)).Concat(Enumerable.Repeat("Enemy3", 10))
			.Concat(Enumerable.Repeat("Balloon", 3)).Concat(Enumerable.Repeat("MiniBoss", 2)).ToArray();
		for (int i = 1; i <= hits.Length; i++)
		{
			Hit(hits[i - 1], 5);
			// Stars light at the 10th, 23rd and 35th hit of this sequence.
			int stars = i >= 35 ? 3 : i >= 23 ? 2 : i >= 10 ? 1 : 0;
			Assert.Equal(stars, Stats.stars);
		}
	}

	[Fact]
	public void HoleAimsAtShootDirectionOnceTheMiniBossIsGone()
	{
		Round();
		while (Find("MiniBoss") != null)
		{
			Hit("MiniBoss", 5);
		}
		Launch();
		Host.Enter(Ball, Find("Hole"));
		for (int i = 0; i < 100 && !BallBody.isKinematic; i++)
		{
			Host.Frames(1);
		}
		FramesWhileHeld();
		// With the mini boss gone, the hole shoots right at (6, 10) instead of left, and holds for
		// 50.
		Assert.Equal(new Vector2(6, 10), BallBody.velocity);
		Assert.Equal(50, Get<BounceOutOfHole>("Hole").waitTime);
	}

	[Fact]
	public void MultiballLeavesTheSafetyOnAfterGameOver()
	{
		Round();
		while (Find("MiniBoss") != null)
		{
			Hit("MiniBoss", 5);
		}
		// A loss during multiball ends it but leaves the safety active.
		LoseAllHealth();
		Host.Frames(600);
		Assert.True(Get<GameControllerScript>("GameController").gameOver);
		Assert.False(Get<MulitBallControllerScript>("MultiBall").startMultiBall);
		Assert.True(Get<MulitBallControllerScript>("MultiBall").multiBallSafety.activeSelf);
	}

	[Fact]
	public void FinalMenuOnALossHasNoTimeBonusAndKeepsTheBetterSavedStarsAndBest()
	{
		// The saved best score and stars exceed what this run can reach, so both must survive the
		// loss.
		PlayerPrefs.SetInt("DinoMountainHighScore", 999999);
		PlayerPrefs.SetFloat("DinoMountainProgressStars", 2);
		Round();
		foreach (string enemy in new[] { "Enemy1", "Enemy1", "Enemy1", "Enemy2" })
		{
			Hit(enemy);
		}
		Host.Frames(1);
		Assert.Equal(1, Stats.stars);
		double score = Stats.score;
		LoseAllHealth();
		Host.Frames(3);
		// A loss gives no time bonus, and the final score is twice the run's score.
		Assert.Equal("0000000000", Text("TimeBonus"));
		Assert.Equal("0X", Text("TimeBonusX"));
		Assert.Equal(2 * score, Stats.finalScore);
		Assert.Equal("1X", Text("StarAmount"));
		Assert.Equal(2, PlayerPrefs.GetFloat("DinoMountainProgressStars"));
		Assert.Equal(0, PlayerPrefs.GetInt("SpacePlaceUnlocked"));
		Assert.Equal(999999, PlayerPrefs.GetInt("DinoMountainHighScore"));
		// The kept best is shown padded to ten digits.
		Assert.Equal("0000999999", Text("HighScore"));
		Assert.Null(Find("InitialsPanel"));
		Assert.Null(Find("NewHighScore"));
		Host.Click(Find("FinishExit"));
		Assert.Equal("LevelSelect", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}
}
