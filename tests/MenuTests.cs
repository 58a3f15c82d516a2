/*
 * Drives the HUD, the menus, the music and the scenery through the Play base class and the Host
 * stub. Each test opens a scene with Open or Round, then acts by clicks, keys, tilt, holds and
 * trigger or collision entries, and steps Host.Frames. It then checks UI text, component flags,
 * PlayerPrefs and the active scene. Results that come from the game's per-frame work are read
 * after stepping frames, while results of clicks that act at once are checked straight away.
 * Time.timeScale, AudioListener.volume, PlayerPrefs and the console writer are static, so a change
 * made by one step or test stays until something sets it back.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 13 to 23: the HUD, the menus, the music and the scenery.</summary>
public class MenuTests : Play
{
	/// <summary>
	/// Read fresh on every use from the stub SceneManager, so it gives whichever scene the Host has
	/// made active at that moment.
	/// </summary>
	static string Scene => SceneManager.GetActiveScene().name;

	[Fact]
	public void HudShowsScoreHealthBombsAndFloatingNumbers()
	{
		Round();
		// The score is shown as ten zero-padded digits, so 20 points reads "0000000020".
		Assert.Equal("0000000000", Text("ScoreText"));
		// The health text breaks its line after the slash.
		Assert.Equal("100/\n100HP", Text("HealthText"));
		Assert.Equal("2", Text("BombText"));
		Hit("Balloon", 5);
		Assert.Equal("0000000020", Text("ScoreText"));
		Transform number = Find("DamageNumber(Clone)").transform;
		float y = number.position.y;
		// Ten frames in, the number has risen and its alpha has faded into 0.5 to 0.99, so it is
		// fading but not yet gone. Sixty frames later it has been removed.
		Host.Frames(10);
		Assert.Equal("10", Text("DamageNumberText"));
		Assert.True(number.position.y > y);
		Assert.InRange(Get<Text>("DamageNumberText").color.a, 0.5f, 0.99f);
		Host.Frames(60);
		Assert.Null(Find("DamageNumber(Clone)"));
		// Entering the bottom detector costs 25 of 100 health. The text, the slider (0.75) and the
		// bar's y scale (0.75) all show the same 75/100.
		Host.Enter(Ball, Find("BottomDetector"));
		Host.Frames(1);
		Assert.Equal("75/\n100HP", Text("HealthText"));
		Assert.Equal(0.75f, Get<Slider>("HealthSlider").value);
		Assert.Equal(0.75f, Find("PlayerHealthBar").transform.localScale.y);
		Hit("Balloon", 5);
		Hit("Balloon", 5);
		Assert.Null(Find("Balloon"));
		// Three hits at 20 each, plus 300 and 200 once the balloon is gone, gives 60 + 300 + 200 =
		// 560.
		Assert.Equal(3 * 20 + 300 + 200, Stats.score);
	}

	[Fact]
	public void PauseStopsTimeAndItsMenuResumesReplaysExitsAndSetsVolumes()
	{
		Round();
		Hit("Enemy1", 5);
		Host.Click(Find("PauseButton"));
		GameObject screen = Find("PauseScreen");
		Assert.True(screen.activeSelf);
		// With timeScale at 0, the timer text must not change over the next 60 frames.
		Assert.Equal(0, Time.timeScale);
		string time = Text("Timer");
		Host.Frames(60);
		Assert.Equal(time, Text("Timer"));
		Assert.Equal(1, Get<Slider>("MusicSlider").value);
		// Each slider sets the volume of every music track or every effect clip, not only the one
		// playing.
		Get<Slider>("MusicSlider").value = 0.3f;
		Get<Slider>("EffectsSlider").value = 0.6f;
		Assert.All(Get<BGMSingleton>("BGM").bgm, track => Assert.Equal(0.3f, track.volume));
		Assert.All(Get<MainSFXControllerScript>("SFXMain").audioClips, clip => Assert.Equal(0.6f, clip.volume));
		Host.Click(Find("ResumeButton"));
		Host.Frames(1);
		Assert.False(screen.activeSelf);
		Assert.False(Get<PauseGameScript>("PauseButton").gamePaused);
		Assert.Equal(1, Time.timeScale);
		Host.Click(Find("PauseButton"));
		// Replay reloads the level with the score back at 0 and a fresh StartScreen copy.
		Host.Click(Find("ReplayButton"));
		Host.Frames(1);
		Assert.Equal("DinoMountain", Scene);
		Assert.Equal(0, Stats.score);
		Assert.NotNull(Find("StartScreen(Clone)"));
		Hit("Enemy1");
		Assert.True(Get<TimeScaleController>("TimeScale").slowmo);
		// The slow-motion and pause components are held in locals so their flags can still be read
		// after the exit click has left the level.
		TimeScaleController slowMotion = Get<TimeScaleController>("TimeScale");
		Host.Click(Find("PauseButton"));
		PauseGameScript pause = Get<PauseGameScript>("PauseButton");
		Host.Click(Find("ExitButton"));
		Assert.False(slowMotion.slowmo);
		Assert.False(pause.gamePaused);
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void TiltNudgesOnlyALaunchedBallAndSpaceShakesTheCamera()
	{
		Round();
		float x = Ball.transform.position.x;
		Transform camera = Find("MainCamera").transform;
		Vector3 rest = camera.position;
		// Space shakes the camera at once, even before the ball is launched.
		Host.Key(KeyCode.Space);
		Assert.NotEqual(rest.x, camera.position.x);
		// Before launch, neither the tilt nor the key moves the ball, and after 60 quiet frames
		// the camera is back exactly at rest.
		Host.Tilt(new Vector3(3, 0, 0));
		Host.Frames(30);
		Host.Tilt(Vector3.zero);
		Host.Frames(60);
		Assert.Equal(x, Ball.transform.position.x);
		Assert.Equal(rest, camera.position);
		Launch();
		// Once launched, holding Space moves the ball within 20 frames. The next 10 held frames
		// and the release leave it where it was.
		Host.HoldKey(KeyCode.Space);
		Host.Frames(20);
		float tilted = Ball.transform.position.x;
		Assert.NotEqual(x, tilted);
		Host.Frames(10);
		Host.ReleaseKey(KeyCode.Space);
		Assert.Equal(tilted, Ball.transform.position.x);
		// Held, the key nudged once: no stops are left over to cancel the phone's nudge.
		Host.Tilt(new Vector3(3, 0, 0));
		Host.Frames(10);
		Assert.NotEqual(tilted, Ball.transform.position.x);
	}

	[Fact]
	public void TutorialShowsItsOverlaysOnTheFirstPlayOnly()
	{
		// Opening the tutorial level sets FirstTime to 1 before any frame runs.
		Open("DinoMountain", tutorial: true);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
		Host.Frames(5);
		Assert.Null(Find("GeneralOverlay(Clone)"));
		Host.Click(Find("StartButton"));
		Host.Frames(1);
		Assert.NotNull(Find("GeneralOverlay(Clone)"));
		Assert.Equal(1, Count("PlungeOverlay(Clone)"));
		// A click right after the overlay appears leaves it up. Only a click after 25 more frames
		// dismisses it and brings a second PlungeOverlay.
		Host.Click(Find("Bumper"));
		Assert.NotNull(Find("GeneralOverlay(Clone)"));
		Host.Frames(25);
		Host.Click(Find("Bumper"));
		Assert.Null(Find("GeneralOverlay(Clone)"));
		Assert.Equal(2, Count("PlungeOverlay(Clone)"));
		// The ball stays kinematic until the hole is clicked.
		Assert.True(BallBody.isKinematic);
		Host.Click(Find("Hole"));
		Assert.False(BallBody.isKinematic);
		Host.Frames(2);
		Assert.Equal(0, Count("FlipperOverlay"));
		Assert.Equal(0, Count("PlungeOverlay(Clone)"));
		Host.Enter(Ball, Find("BottomDetector"));
		Host.Frames(1);
		GameObject overlay = Find("HealthDamageOverlay");
		Assert.NotNull(overlay);
		Host.Click(Find("PauseButton"));
		Host.Frames(25);
		Host.Click(Find("Bumper"));
		// Compared with UnityEngine.Object's == operator, which treats a removed object as null.
		// Assert.Null would see the still-held reference as non-null.
		Assert.True(overlay == null);
		Assert.False(Get<PauseGameScript>("PauseButton").gamePaused);

		// FirstTime is already set by now, so this second tutorial round shows no tutorial and no
		// overlay.
		Round(tutorial: true);
		Host.Frames(5);
		Assert.Null(Find("Tutorial"));
		Assert.Null(Find("GeneralOverlay(Clone)"));
	}

	[Fact]
	public void FinishStarAppearsOnceAndTheFirstBallToTouchItWins()
	{
		Round("BrickBreaker");
		ClearEnemies();
		Host.Frames(1);
		GameObject star = Find("FinishStar(Clone)");
		// The star is parented under its spawn point.
		Assert.Equal(Find("FinishStarSpawn").transform, star.transform.parent);
		Host.Frames(5);
		// Five more frames still give one star, so it is not spawned again while the enemies stay
		// cleared.
		Assert.Equal(1, Count("FinishStar(Clone)"));
		GameObject ball = Ball;
		GameObject extra = Object.Instantiate(Get<MulitBallControllerScript>("MultiBall").playerMulti);
		Quiet();
		// Both balls enter the star, but only the first is hidden and wins. The extra ball stays
		// visible and the multi-ball safety is switched on.
		Host.Enter(ball, star);
		Host.Enter(extra, star);
		Assert.True(Sound(14));
		Assert.True(Stats.gameWin);
		Assert.True(Get<GameControllerScript>("GameController").gameOver);
		Assert.False(ball.GetComponent<SpriteRenderer>().enabled);
		Assert.False(ball.GetComponent<TrailRenderer>().enabled);
		Assert.True(extra.GetComponent<SpriteRenderer>().enabled);
		Assert.True(Get<MulitBallControllerScript>("MultiBall").multiBallSafety.activeSelf);
		// Moved away, the winning ball is back on the star within 10 frames.
		ball.transform.position = new Vector3(1, 1, 0);
		Host.Frames(10);
		Assert.Equal(ball.transform.position, star.transform.position);
		Assert.NotNull(Find("FinishScreen(Clone)"));
		// A BrickBreaker win saves its three stars but, unlike the DinoMountain finish, sets no
		// IndexOfLevel.
		Assert.Equal(3, PlayerPrefs.GetFloat("BrickBreakerProgressStars"));
		Assert.False(PlayerPrefs.HasKey("IndexOfLevel"));
	}

	[Fact]
	public void FinalScoreMenuAddsTheBonusesSavesTheBestAndReplays()
	{
		Round();
		ClearEnemies();
		Host.Frames(1);
		Assert.Equal(0, Stats.progress);
		double score = Stats.score;
		Host.Enter(Ball, Find("FinishStar(Clone)"));
		Host.Frames(2);
		// Star bonus is 3 times the score and time bonus is 50 times (shown as 5X). The final
		// score adds the score itself: for 1000 points that is 1000 + 3000 + 50000 = 54000, so 54
		// times the score.
		Assert.Equal((3 * score).ToString("0000000000"), Text("StarBonus"));
		Assert.Equal((50 * score).ToString("0000000000"), Text("TimeBonus"));
		Assert.Equal("5X", Text("TimeBonusX"));
		Assert.Equal("3X", Text("StarAmount"));
		Assert.Equal(54 * score, Stats.finalScore);
		Assert.Equal(3, PlayerPrefs.GetFloat("DinoMountainProgressStars"));
		Assert.Equal(1, PlayerPrefs.GetInt("SpacePlaceUnlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("IndexOfLevel"));
		// The best score is saved as an int, truncating 54 times the score.
		Assert.Equal((int)(54 * score), PlayerPrefs.GetInt("DinoMountainHighScore"));
		Assert.True(Get<Animator>("HighScore").GetBool("HighScore"));
		Assert.NotNull(Find("NewHighScore"));
		// After 600 frames, both bonuses have been counted into the final score and their texts
		// read zero.
		Host.Frames(600);
		Assert.Equal((54 * score).ToString("0000000000"), Text("FinalScore"));
		Assert.Equal("0000000000", Text("StarBonus"));
		Assert.Equal("0000000000", Text("TimeBonus"));
		// Saved initials are stored under the level's Name key, and the panel closes within 5
		// frames.
		Get<InputField>("Initials").text = "ABC";
		Host.Click(Find("SaveInitials"));
		Host.Frames(5);
		Assert.Equal("ABC", PlayerPrefs.GetString("DinoMountainName"));
		Assert.Null(Find("InitialsPanel"));
		Host.Click(Find("FinishReplay"));
		// The click sets the restart flag at once, and the level reloads within 2 frames with the
		// score at 0.
		Assert.True(Get<Animator>("FinishScreen(Clone)").GetBool("FinalMenuRestartExit"));
		Host.Frames(2);
		Assert.Equal("DinoMountain", Scene);
		Assert.Equal(0, Stats.score);
	}

	[Fact]
	public void MusicAndSoundSurviveScenesAndFollowTheirButtons()
	{
		Open("Loading");
		Host.Frames(10);
		Assert.Equal("MainScreen", Scene);
		// Only one music object and one effects object exist, found by tag.
		Assert.Single(GameObject.FindGameObjectsWithTag("BGM"));
		Assert.Single(GameObject.FindGameObjectsWithTag("SFXMain"));
		BGMSingleton music = Get<BGMSingleton>("BGM");
		Assert.True(music.bgm[0].isPlaying);
		// Stopping the current track advances to the next, wrapping after three. For i = 1, 2, 3
		// the track becomes 1, 2, then 3 % 3 = 0.
		for (int i = 1; i <= 3; i++)
		{
			music.bgm[music.trackNumber].Stop();
			Host.Frames(1);
			Assert.Equal(i % 3, music.trackNumber);
			Assert.True(music.bgm[i % 3].isPlaying);
		}
		// The volume is set directly. Opening settings then shows the mute button in its off
		// state.
		AudioListener.volume = 0;
		Host.Click(Find("SettingsButton"));
		Host.Frames(1);
		Assert.False(Get<Animator>("MuteButton").GetBool("VolumeOn"));
		Assert.Equal("SunnyHills", Text("SongTitle"));
		// From track 0, left wraps to the last track (ForestWalk). Two rights then go 2 → 0 → 1,
		// so StarDrift is track 1, which is playing.
		Host.Click(Find("MusicLeft"));
		Host.Frames(1);
		Assert.Equal("ForestWalk", Text("SongTitle"));
		Host.Click(Find("MusicRight"));
		Host.Frames(1);
		Host.Click(Find("MusicRight"));
		Host.Frames(1);
		Assert.Equal("StarDrift", Text("SongTitle"));
		Assert.True(music.bgm[1].isPlaying);
		SpriteRenderer play = Get<SpriteRenderer>("MusicButton"), mute = Get<SpriteRenderer>("MusicMuteSprite");
		// The music button pauses the track without changing trackNumber and swaps the play and
		// mute sprites. A second click resumes it.
		Host.Click(Find("MusicButton"));
		Host.Frames(5);
		Assert.False(music.bgm[1].isPlaying);
		Assert.Equal(1, music.trackNumber);
		Assert.True(play.enabled && !mute.enabled);
		Host.Click(Find("MusicButton"));
		Assert.True(music.bgm[1].isPlaying);
		Assert.True(!play.enabled && mute.enabled);
		// The mute button flips AudioListener.volume between 0 and 1, and its animator bool
		// follows.
		Host.Click(Find("MuteButton"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Get<Animator>("MuteButton").GetBool("VolumeOn"));
		Host.Click(Find("MuteButton"));
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Get<Animator>("MuteButton").GetBool("VolumeOn"));
		// AudioListener.volume is static and outlives the scene, so it is set back to 1 for the
		// in-level mute checks below, which expect a click to take it to 0.
		AudioListener.volume = 1;

		Round();
		// The very same music component survives the load into the level, and no second one is
		// made.
		Assert.Same(music, Get<BGMSingleton>("BGM"));
		Assert.Single(GameObject.FindGameObjectsWithTag("BGM"));
		Host.Click(Find("PauseButton"));
		Host.Click(Find("MuteButton"));
		Assert.Equal(0, AudioListener.volume);
		// In the level's pause menu, muting swaps which of the two sprites is shown.
		Assert.True(Get<SpriteRenderer>("MuteSprite").enabled && !Get<SpriteRenderer>("MuteButton").enabled);
		Host.Click(Find("MuteButton"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(!Get<SpriteRenderer>("MuteSprite").enabled && Get<SpriteRenderer>("MuteButton").enabled);
	}

	[Fact]
	public void LoadingShowsThePercentageAndOpensTheMainScreen()
	{
		Open("Loading");
		Text text = Get<Text>("LoadText");
		List<string> shown = new List<string>();
		// Stops as soon as the scene leaves Loading, with at most 10 frames. The last entry is
		// read from the kept Text after the frame that switched scenes, so four frames give 00%,
		// 30%, 60% and 90%.
		for (int i = 0; i < 10 && Scene == "Loading"; i++)
		{
			Host.Frames(1);
			shown.Add(text.text);
		}
		Assert.Equal(new[] { "00%", "30%", "60%", "90%" }, shown);
		Assert.Equal("MainScreen", Scene);
	}

	[Fact]
	public void MainScreenCharactersButtonsAndSavedData()
	{
		Open("MainScreen");
		Quiet();
		// The first click on a character plays sound 7 and bursts. The second plays sound 13 and
		// removes it.
		Host.Click(Find("Dino"));
		Assert.Equal(25, Get<CharacterMainScreenInteract>("Dino").health);
		Assert.True(Sound(7));
		Assert.NotNull(Find("CharacterBurst(Clone)"));
		Host.Click(Find("Dino"));
		Assert.True(Sound(13));
		Assert.Null(Find("Dino"));
		Assert.Equal(0, PlayerPrefs.GetInt("BrickBreakerUnlocked"));
		// With all three characters removed, BrickBreaker is unlocked, IndexOfLevel becomes 3 and
		// one SecretUnlocked appears.
		foreach (string character in new[] { "Alien", "Panda" })
		{
			Host.Click(Find(character));
			Host.Click(Find(character));
		}
		Host.Frames(5);
		Assert.Equal(1, PlayerPrefs.GetInt("BrickBreakerUnlocked"));
		Assert.Equal(3, PlayerPrefs.GetInt("IndexOfLevel"));
		Assert.Equal(1, Count("SecretUnlocked(Clone)"));
		Host.Click(Find("SettingsButton"));
		Assert.NotNull(Find("SettingsPanel"));
		Host.Click(Find("SettingsButton"));
		Assert.Null(Find("SettingsPanel"));
		Transform toy = Find("Toy").transform;
		Vector3 at = Camera.main.WorldToScreenPoint(toy.position);
		// Holding on the toy's screen point and moving by (-200, +300) pixels puts it at that
		// point in the world with z 0.
		Host.Hold(at.x, at.y);
		Host.Frames(1);
		Host.Hold(at.x - 200, at.y + 300);
		Host.Frames(1);
		Vector3 moved = Camera.main.ScreenToWorldPoint(new Vector3(at.x - 200, at.y + 300, 0));
		Assert.Equal(new Vector3(moved.x, moved.y, 0), toy.position);
		Host.Release();
		// A new hold 600 pixels below the first spot, after release, leaves the toy where it was
		// dropped.
		Host.Hold(at.x, at.y - 600);
		Host.Frames(2);
		Host.Release();
		Assert.Equal(new Vector3(moved.x, moved.y, 0), toy.position);

		// With every level at three stars, Congratulations shows on the next open of the main
		// screen but not on the one after.
		foreach (string level in Scenes.Levels)
		{
			PlayerPrefs.SetFloat(level + "ProgressStars", 3);
		}
		Open("MainScreen");
		Assert.NotNull(Find("Congratulations"));
		Open("MainScreen");
		Assert.Null(Find("Congratulations"));
		Host.Click(Find("ResetButton"));
		Assert.False(PlayerPrefs.HasKey("GameWon"));
		Host.Click(Find("PlayButton"));
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void LevelSelectCarouselWrapsShowsSavedDataAndStartsALevel()
	{
		PlayerPrefs.SetInt("IndexOfLevel", 2);
		PlayerPrefs.SetFloat("DinoMountainProgressStars", 2);
		PlayerPrefs.SetInt("DinoMountainHighScore", 1234);
		PlayerPrefs.SetString("DinoMountainName", "XYZ");
		PlayerPrefs.SetInt("SpacePlaceUnlocked", 1);
		Open("LevelSelect");
		Assert.True(Sound(0));
		GameObject first = Find("FriendlyForestPanel(Clone)");
		// The first panel is FriendlyForest, placed under Right. With no saved data it shows AAA
		// and a zero score.
		Assert.Equal(Find("Right").transform, first.transform.parent);
		Assert.NotNull(Find("FriendlyForestLock"));
		Assert.Equal("AAA", Text("FriendlyForestBestName"));
		Assert.Equal("0000000000", Text("FriendlyForestBestScore"));
		// The panel that leaves slides out left, is set to destroy itself and loses its tag.
		Host.Click(Find("LeftArrow"));
		Assert.True(first.GetComponent<LevelSelectPanel>().lerpOutLeft);
		Assert.True(first.GetComponent<DestroyOverTime>().enabled);
		Assert.Equal("Untagged", first.tag);
		Assert.NotNull(Find("BrickBreakerPanel(Clone)"));
		Host.Click(Find("LeftArrow"));
		Assert.NotNull(Find("DinoMountainPanel(Clone)"));
		Assert.Null(Find("DinoMountainLock"));
		// DinoMountain has 2 saved stars, so stars 1 and 2 have red 255 and star 3 is dimmed to
		// 0.3.
		Assert.Equal(new[] { 255f, 255f, 0.3f }, new[] { 1, 2, 3 }.Select(i => Get<SpriteRenderer>("DinoMountainStar" + i).color.r));
		Assert.Equal("XYZ", Text("DinoMountainBestName"));
		Assert.Equal("0000001234", Text("DinoMountainBestScore"));
		Host.Click(Find("RightArrow"));
		Assert.True(Find("DinoMountainPanel(Clone)").GetComponent<LevelSelectPanel>().lerpOutRight);
		Assert.NotNull(Find("BrickBreakerLock"));
		// Left goes FriendlyForest → BrickBreaker → DinoMountain, and right goes back. From
		// DinoMountain, three rights reach BrickBreaker, FriendlyForest, then SpacePlace, so the
		// four panels form a ring.
		Host.Click(Find("RightArrow"));
		Host.Click(Find("RightArrow"));
		Host.Frames(120);
		GameObject panel = Find("SpacePlacePanel(Clone)");
		// After 120 frames the panels that slid out are gone: one panel remains, centred within
		// 0.1 of x = 0.
		Assert.Equal(1, Count("SpacePlacePanel(Clone)") + Count("BrickBreakerPanel(Clone)") + Count("FriendlyForestPanel(Clone)") + Count("DinoMountainPanel(Clone)"));
		Assert.InRange(panel.transform.position.x, -0.1f, 0.1f);
		Assert.Null(Find("SpacePlaceLock"));
		Quiet();
		Host.Click(Find("SpacePlaceStart"));
		// Start sets the fade and plays sound 12. The scene still holds at 38 frames and has
		// changed by 40.
		Assert.True(Get<Animator>("FadeToBlack").GetBool("Fade"));
		Assert.True(Sound(12));
		Host.Frames(38);
		Assert.Equal("LevelSelect", Scene);
		Host.Frames(2);
		Assert.Equal("SpacePlace", Scene);
	}

	[Fact]
	public void SceneryMovesAndEffectsShow()
	{
		// The stub Debug.Log writes to the console, so the console is redirected to catch the
		// game's log lines. It is restored in finally even if an assertion fails.
		TextWriter console = System.Console.Out;
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		try
		{
			Round();
			Assert.Equal(5, Camera.main.orthographicSize);
			Assert.True(Get<Image>("Frame").enabled);
			Transform panda = Find("Panda").transform;
			Host.Frames(60);
			// In the level, the background's texture offset x moves at 0.1 per second of
			// Time.time, checked to 4 decimals.
			Assert.Equal(Time.time * 0.1f, Get<Renderer>("Background").material.mainTextureOffset.x, 4);
			// After 60 frames the panda is between -1.9 and -1.1 and faces one way. After 120 more
			// frames it is flipped.
			Assert.InRange(panda.position.x, -1.9f, -1.1f);
			Assert.False(Get<SpriteRenderer>("Panda").flipX);
			Assert.EndsWith("(60 fps)", Host.Label);
			Host.Frames(120);
			Assert.True(Get<SpriteRenderer>("Panda").flipX);
			// Hits are repeated until the balloon is gone, however many that takes.
			while (Find("Balloon") != null)
			{
				Hit("Balloon", 5);
			}
			Host.Frames(30);
			// Lowered over timeToDrop from the balloon's end, however late that comes.
			Assert.InRange(panda.position.y, 1.1f, 2.9f);
			Host.Frames(100);
			// Dropped to (-2, 1), it sways at that height towards its far end.
			Assert.Equal(1, panda.position.y, 3);
			Assert.InRange(panda.position.x, -2, -1);
			// Once dropped, the panda sways and its drop component has been removed.
			Assert.True(Get<Sway>("Panda").enabled);
			Assert.Null(Get<PandaBossDrop>("Panda"));
			Transform star = Object.Instantiate(Get<BrickBreakerFinishStar>("FinishStarSpawn").finishStar).transform;
			Host.Frames(30);
			// A newly made finish star has turned 45 degrees about y after 30 frames.
			Assert.Equal(45, star.eulerAngles.y, 0);
			Launch();
			// A velocity of (12, 16) has length 20. Two frames later it is (6, 8), length 10, so
			// it was scaled down by half to a limit of 10.
			BallBody.velocity = new Vector2(12, 16);
			Host.Frames(2);
			Assert.Equal(new Vector2(6, 8), BallBody.velocity);
			Assert.False(Get<Animator>("Banner").GetBool("startAnimation"));
			// Entering the loop and hitting the bumper each write a line that the captured log
			// must contain.
			Host.Enter(Ball, Find("Loop"));
			Host.Collide(Ball, Find("Bumper"), Vector2.up);
			Assert.Contains("LOOP!", log.ToString());
			Assert.Contains("Collision happened", log.ToString());

			Open("LevelSelect");
			Host.Frames(10);
			// In level select the background scrolls at half the level's rate, 0.05 per second.
			Assert.Equal(Time.time * 0.05f, Get<Renderer>("Background").material.mainTextureOffset.x, 4);
			// The level showed size 5 at the default 1080 × 1920 screen. A 1080 × 2340 screen
			// makes level select open with size 7.95.
			Host.ScreenSize(1080, 2340);
			Open("LevelSelect");
			Assert.Equal(7.95f, Camera.main.orthographicSize);
		}
		finally
		{
			System.Console.SetOut(console);
		}
	}
}
