/*
 * Plays whole rounds of a level through helpers inherited from Play and checks what the player
 * sees and hears. Round starts a level, and Host feeds in trigger entries, collisions, clicks,
 * keys, touches and frames. Stats, Text, Sound, Count and Find read the results back. Each test
 * sets up a situation, steps frames so the scene's scripts react, then asserts on health, score,
 * progress, time scale, sounds and spawned clones. Quiet comes before each step whose sounds are
 * then checked with Sound. Many asserts depend on exact frame counts, so the order of Enter,
 * Collide and Frames calls matters.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 12: the play of a level.</summary>
public class PlayTests : Play
{
	[Fact]
	public void RoundSpawnsBallsCostsHealthAndEndsOnce()
	{
		Round();
		Assert.Equal(Find("Spawn").transform.position, Ball.transform.position);
		GameObject bottom = Find("BottomDetector");
		// An extra multiball instance that drains is removed on the next frame without costing
		// health.
		GameObject extra = Object.Instantiate(Get<MulitBallControllerScript>("MultiBall").playerMulti);
		Host.Enter(extra, bottom);
		Host.Frames(1);
		Assert.True(extra == null);
		Assert.Equal(100, Stats.health);
		// Four drains at 25 each take health from 100 to 0, and each lost ball is replaced after
		// one frame.
		for (int i = 1; i <= 4; i++)
		{
			Quiet();
			GameObject ball = Ball;
			Host.Enter(ball, bottom);
			Assert.Equal(100 - 25 * i, Stats.health);
			Assert.True(Sound(4));
			Host.Frames(1);
			Assert.True(ball == null);
			Assert.NotNull(Ball);
			Assert.Equal("-25HP", Text("BottomDamageNumberText"));
		}
		// Once health reaches 0, sound 5 plays, the timer stops and slow motion starts.
		Host.Frames(2);
		Assert.True(Sound(5));
		Assert.False(Get<TimerScript>("Timer").timerOn);
		Assert.True(Get<TimeScaleController>("TimeScale").slowmo);
		// A further drain after game over keeps health at 0 and still yields a single finish
		// screen.
		Host.Enter(Ball, bottom);
		Host.Frames(10);
		Assert.Equal(0, Stats.health);
		Assert.Equal(1, Count("FinishScreen(Clone)"));
	}

	[Fact]
	public void StartMenuStartsTheGameAndTheTimer()
	{
		Open("DinoMountain");
		Assert.NotNull(Find("StartScreen(Clone)"));
		Assert.False(Get<TimerScript>("Timer").timerOn);
		Host.Click(Find("StartButton"));
		Assert.True(Get<Animator>("StartScreen(Clone)").GetBool("StartMenuExit"));
		Assert.True(Get<Animator>("Banner").GetBool("startAnimation"));
		Assert.Equal("Game Start!", Text("Banner"));
		// Sixty frames after the click, the start screen is gone and the timer shows one second.
		Host.Frames(60);
		Assert.Null(Find("StartScreen(Clone)"));
		Assert.Equal("00:01", Text("Timer"));
		// Through 3600 frames the seconds field never shows 60, so it rolls over into the minute
		// count instead.
		for (int i = 0; i < 60 * 60; i++)
		{
			Host.Frames(1);
			Assert.DoesNotContain(":60", Text("Timer"));
		}
		Assert.Equal(1, Get<TimerScript>("Timer").minuteCount);
		Assert.StartsWith("01:0", Text("Timer"));
	}

	[Fact]
	public void LaunchReleasesTheWaitingBallAndThePlungerShootsIt()
	{
		Round();
		Rigidbody2D body = BallBody;
		Assert.True(body.isKinematic);
		Assert.NotNull(Find("StartArrow"));
		// Before launch the ball is kinematic, so touching the plunger neither moves it nor plays
		// sound 3.
		Host.Enter(Ball, Find("Plunger"));
		Host.Frames(5);
		Assert.Equal(Vector2.zero, body.velocity);
		Assert.False(Sound(3));
		Quiet();
		// Launch frees the ball, disables its box collider and plays sound 12. Two frames later
		// the plunger has shot it upward at 9.
		Launch();
		Assert.False(body.isKinematic);
		Assert.False(Ball.GetComponent<BoxCollider2D>().enabled);
		Assert.True(Sound(12));
		Host.Frames(2);
		Assert.Null(Find("StartArrow"));
		Assert.Equal(9, body.velocity.y);
		Assert.True(Sound(3));
	}

	[Fact]
	public void FlippersTurnWithMouseTouchesAndKeys()
	{
		Round();
		Rigidbody2D left = Get<Rigidbody2D>("LeftFlipper"), right = Get<Rigidbody2D>("RightFlipper");
		float rest = right.angularVelocity;
		Quiet();
		// With no touches, a hold at this screen point turns only the left flipper. With two
		// touches reported, the same hold turns the right flipper below its resting spin.
		Host.Hold(100, 900);
		Host.Frames(6);
		Host.Release();
		Assert.True(left.angularVelocity > 0);
		Assert.Equal(rest, right.angularVelocity);
		Assert.True(Sound(0));
		Host.Touches(2);
		Host.Hold(100, 900);
		Host.Frames(6);
		Host.Release();
		Host.Touches(0);
		Assert.True(right.angularVelocity < rest);
		Quiet();
		Host.Key(KeyCode.D);
		Assert.True(Sound(1));
		// While paused, holding A leaves the left flipper's spin unchanged.
		Host.Click(Find("PauseButton"));
		float before = left.angularVelocity;
		Host.HoldKey(KeyCode.A);
		Host.Frames(6);
		Host.ReleaseKey(KeyCode.A);
		Assert.Equal(before, left.angularVelocity);

		// On BrickBreaker a tap of A gives spin 10 and a hold gives 20.
		Round("BrickBreaker");
		left = Get<Rigidbody2D>("LeftFlipper");
		Host.Key(KeyCode.A);
		Assert.Equal(10, left.angularVelocity);
		Host.HoldKey(KeyCode.A);
		Host.Frames(6);
		Assert.Equal(20, left.angularVelocity);
	}

	[Fact]
	public void EnemyHitsScoreAndFastHitsBuildCombos()
	{
		Round();
		EnemyHealth enemy = Get<EnemyHealth>("Enemy1");
		float progress = Stats.progress;
		Quiet();
		// The first hit deals 10 and scores 20. The second, inside the combo window, deals 20 at
		// 2X, scores 40 and halves the time scale. The third deals 30, leaving 40 of 100, so the
		// bar is at 0.4.
		Hit("Enemy1", 5);
		Assert.Equal(90, enemy.health);
		Assert.Equal(progress - 10, Stats.progress);
		Assert.Equal(20, Stats.score);
		Assert.Equal("10", Text("DamageNumberText"));
		Assert.False(Get<TimeScaleController>("TimeScale").slowmo);
		Assert.True(Sound(2));
		Hit("Enemy1");
		Assert.Equal(70, enemy.health);
		Assert.Equal(60, Stats.score);
		Assert.True(Sound(7));
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal("2X", Text("MultiplierNumberText"));
		Host.Frames(1);
		Assert.Equal("2X COMBO", Text("ComboText"));
		Hit("Enemy1");
		Assert.Equal(40, enemy.health);
		Assert.Equal(0.4f, Get<HealthBarScript>("Enemy1HealthBar").transform.localScale.x, 3);
		Assert.Equal(3, Ball.GetComponent<PlayerBallStats>().damageMultiplier);
		// After 400 frames the combo has lapsed: time scale, multiplier and combo text are all
		// back to their rest values.
		Host.Frames(400);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Ball.GetComponent<PlayerBallStats>().damageMultiplier);
		Assert.Equal("", Text("ComboText"));
		// These two impacts push health below zero. Two frames later the enemy is gone, 300 points
		// are added, and a health pack and particles are spawned.
		Hit("Enemy1");
		Host.Collide(Ball, Find("Enemy1"), new Vector2(0, 12));
		Assert.Equal(-10, enemy.health);
		Quiet();
		double score = Stats.score;
		Host.Frames(2);
		Assert.Null(Find("Enemy1"));
		Assert.Equal(score + 300, Stats.score);
		Assert.True(Sound(13));
		Assert.Equal("300", Text("PointsNumberText"));
		Assert.NotNull(Find("HealthPack(Clone)"));
		Assert.NotNull(Find("Particles(Clone)"));
	}

	[Fact]
	public void BumperSoundsBurstsAndShakesTheCamera()
	{
		Round();
		Transform camera = Find("MainCamera").transform;
		Vector3 rest = camera.position;
		Quiet();
		// A bumper hit plays sound 15, bursts particles at the bumper and moves the camera, which
		// settles back within 30 frames.
		Host.Collide(Ball, Find("Bumper"), new Vector2(0, 20));
		Host.Frames(1);
		Assert.True(Sound(15));
		Assert.Equal(Find("Bumper").transform.position, Find("Particles(Clone)").transform.position);
		Assert.NotEqual(rest.y, camera.position.y);
		Host.Frames(30);
		Assert.Equal(rest, camera.position);
	}

	[Fact]
	public void HoleHoldsTheBallThenShootsItOut()
	{
		Round();
		Launch();
		Rigidbody2D body = BallBody;
		// A ball still moving at 5 upward passes the hole without being caught, and only a stopped
		// ball is held.
		body.velocity = new Vector2(0, 5);
		Host.Frames(2);
		Host.Enter(Ball, Find("Hole"));
		Host.Frames(2);
		Assert.False(body.isKinematic);
		body.velocity = Vector2.zero;
		Host.Frames(2);
		Host.Enter(Ball, Find("Hole"));
		Host.Frames(3);
		// While held, the ball is kinematic, a trigger and drawn behind the table at order -1, and
		// it scores 500 once.
		Assert.True(body.isKinematic);
		Assert.True(Ball.GetComponent<CircleCollider2D>().isTrigger);
		Assert.Equal(-1, Ball.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(Sound(17));
		Assert.True(Get<ParticleSystem>("Smoke").isPlaying);
		Assert.Equal(500, Stats.score);
		Assert.Equal("500", Text("PointsNumberText"));
		// The hold length counts the three frames already stepped plus those FramesWhileHeld
		// reports.
		int held = 3 + FramesWhileHeld();
		// On release the ball is shot up and to the left, drawn in front again, and sound 18
		// plays.
		Assert.Equal(new Vector2(-6, 10), body.velocity);
		Assert.Equal(1, Ball.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(Sound(18));
		Host.Frames(240);
		Assert.False(Get<ParticleSystem>("Smoke").isPlaying);
		// The smoke stops while the score stays at 500, so lingering in the hole pays nothing
		// more.
		Assert.Equal(500, Stats.score);
		Host.Leave(Ball, Find("Hole"));
		// A combo is built and left to lapse, then the ball is caught again to compare hold
		// lengths.
		Hit("Enemy1");
		Hit("Enemy1");
		Host.Frames(400);
		body.velocity = Vector2.zero;
		Host.Frames(2);
		Host.Enter(Ball, Find("Hole"));
		Host.Frames(3);
		int again = 3 + FramesWhileHeld();
		// Give or take the frame in which the first physics step falls.
		Assert.InRange(again, held - 1, held + 1);
	}

	[Fact]
	public void RainbowLanesLightAndAllSevenAwardTheBonusOnce()
	{
		Round();
		SpriteRenderer first = Get<SpriteRenderer>("Lane1");
		// A single lane lights for under 61 frames.
		Host.Enter(Ball, Find("Lane1"));
		Host.Frames(1);
		Assert.True(first.enabled);
		Host.Frames(60);
		Assert.False(first.enabled);
		Quiet();
		// Entering all seven lanes awards 1000 with sound 19 and rainbow particles. The lights
		// stay on past 100 frames and are off by 130, with no second award.
		for (int i = 1; i <= 7; i++)
		{
			Host.Enter(Ball, Find("Lane" + i));
		}
		Host.Frames(3);
		Assert.Equal(1000, Stats.score);
		Assert.True(Sound(19));
		Assert.Equal("1000", Text("PointsNumberText"));
		Assert.True(Get<ParticleSystem>("RainbowLeft").isPlaying);
		Host.Frames(100);
		Assert.True(first.enabled);
		Assert.Equal(1000, Stats.score);
		Host.Frames(30);
		Assert.False(first.enabled);
		Assert.False(Get<ParticleSystem>("RainbowLeft").isPlaying);
	}

	[Fact]
	public void MiniBossDestructionStartsMultiball()
	{
		Round();
		MulitBallControllerScript multiBall = Get<MulitBallControllerScript>("MultiBall");
		GameObject safety = multiBall.multiBallSafety;
		Quiet();
		// Hits continue until the mini boss object is destroyed.
		while (Find("MiniBoss") != null)
		{
			Hit("MiniBoss");
		}
		Host.Frames(1);
		Assert.Equal("MULTIBALL!", Text("MultiballBanner"));
		Assert.True(Sound(16));
		Assert.True(safety.activeSelf);
		// Entering the safety sends the ball straight up at 10.
		Host.Enter(Ball, safety);
		Assert.Equal(new Vector2(0, 10), BallBody.velocity);
		Quiet();
		// The extra ball can appear at any point within 400 frames, so the loop waits for it by
		// tag.
		for (int i = 0; i < 400 && GameObject.FindGameObjectWithTag("PlayerMulti") == null; i++)
		{
			Host.Frames(1);
		}
		Host.Frames(1);
		GameObject extra = GameObject.FindGameObjectWithTag("PlayerMulti");
		Assert.False(extra.GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(Sound(12));
		// Six hundred frames later multiball has ended with more than one extra ball, the hole
		// holds for 0, and the safety is off.
		Host.Frames(600);
		Assert.False(multiBall.startMultiBall);
		Assert.True(GameObject.FindGameObjectsWithTag("PlayerMulti").Length > 1);
		Assert.Equal(0, Get<BounceOutOfHole>("Hole").waitTime);
		Assert.False(safety.activeSelf);
	}

	[Fact]
	public void BombButtonFixesBombsThatDamageEnemiesInTheirRadius()
	{
		Round();
		// The main ball sits near Enemy1 and Enemy2 and the extra sits elsewhere, so each bomb's
		// radius reaches only some enemies.
		Ball.transform.position = new Vector3(0, 2, 0);
		GameObject extra = Object.Instantiate(Get<MulitBallControllerScript>("MultiBall").playerMulti, new Vector3(5, 5, 0), Quaternion.identity);
		Transform camera = Find("MainCamera").transform;
		Vector3 rest = camera.position;
		// One click uses one bomb and attaches a bomb to each of the two balls.
		Host.Click(Find("BombButton"));
		Assert.Equal(1, Stats.bombs);
		Assert.Equal(Ball.transform, Find("Bomb(Clone)").transform.parent);
		Assert.Equal(2, Count("Bomb(Clone)"));
		// After 63 frames the bombs have exploded: 20 damage to the two enemies in range, none to
		// Enemy3, and a sideways camera shake.
		Host.Frames(63);
		Assert.Equal(80, Get<EnemyHealth>("Enemy1").health);
		Assert.Equal(80, Get<EnemyHealth>("Enemy2").health);
		Assert.Equal(100, Get<EnemyHealth>("Enemy3").health);
		Assert.Equal(40, Stats.score);
		Assert.Null(Find("Bomb(Clone)"));
		Assert.Equal(Ball.transform.position, Find("BombExplosion(Clone)").transform.position);
		Assert.Equal("20", Text("ExplosionNumber"));
		Assert.NotEqual(rest.x, camera.position.x);
		Host.Frames(30);
		Assert.Equal(rest, camera.position);
		// With one bomb left, the second click places nothing, so two bombs exist.
		Host.Click(Find("BombButton"));
		Host.Click(Find("BombButton"));
		Assert.Equal(0, Stats.bombs);
		Assert.Equal(2, Count("Bomb(Clone)"));
	}

	[Fact]
	public void HealthPackHealsUpToTheStartValue()
	{
		Round();
		// One drain takes health to 75.
		Host.Enter(Ball, Find("BottomDetector"));
		Host.Frames(1);
		GameObject prefab = Get<EnemyHealth>("Enemy1").healthPack;
		while (Find("Enemy1") != null)
		{
			Hit("Enemy1");
		}
		GameObject pack = Find("HealthPack(Clone)");
		// The pack heals 25 on entry, reaching 100 at once, and is gone a frame later.
		Host.Enter(Ball, pack);
		Assert.Equal(100, Stats.health);
		Host.Frames(1);
		Assert.True(pack == null);
		Assert.Equal("25HP", Text("HealthNumberText"));
		// At full health another pack leaves health at 100.
		Host.Enter(Ball, Object.Instantiate(prefab));
		Host.Frames(1);
		Assert.Equal(100, Stats.health);
	}

	[Fact]
	public void ProgressFillsTheBarAndLightsEachStarOnce()
	{
		Round();
		Assert.Equal(380, Stats.progress);
		Transform bar = Find("ProgressBar").transform;
		SpriteRenderer[] stars = { Get<SpriteRenderer>("ProgressStar1"), Get<SpriteRenderer>("ProgressStar2"), Get<SpriteRenderer>("ProgressStar3") };
		// The last frame's three hits take stars from 1 to 3 at once.
		string[][] hits = { new[] { "Enemy1" }, new[] { "Enemy1" }, new[] { "Enemy1" }, new[] { "Enemy2" }, new[] { "Enemy2", "Enemy3", "Enemy3" } };
		int[] starsAfter = { 0, 0, 0, 1, 3 };
		int lit = 0;
		for (int i = 0; i < hits.Length; i++)
		{
			Quiet();
			foreach (string enemy in hits[i])
			{
				Host.Collide(Ball, Find(enemy), new Vector2(0, 12));
			}
			Host.Frames(1);
			// The bar shrinks as progress falls from its start of 380, so scale = 1 -
			// progress/380, e.g. progress 190 gives 0.5.
			Assert.Equal(1 - Stats.progress / 380, bar.localScale.x, 4);
			Assert.Equal(starsAfter[i], Stats.stars);
			// Each newly lit star plays sound 20, 21 or 22 in turn, turns fully red and starts its
			// particles.
			for (; lit < starsAfter[i]; lit++)
			{
				Assert.True(Sound(20 + lit));
				Assert.Equal(255, stars[lit].color.r);
				Assert.True(stars[lit].GetComponentInChildren<ParticleSystem>().isPlaying);
			}
			// The next unlit star is still dim.
			Assert.True(lit == 3 || stars[lit].color.r < 1);
		}
		Quiet();
		Host.Frames(5);
		// No star sound repeats once lit.
		Assert.False(Sound(20) || Sound(21) || Sound(22));
	}
}
