/*
 * Builds every scene of the game in code. Register hands Host one build action per scene name in
 * the order Loading, MainScreen, LevelSelect, then each of Levels, so scene indices follow that
 * order. Each build starts with Common for the camera, sound effects and music, then makes
 * GameObjects with Make and attaches the game's scripts with Add, filling their fields in a
 * callback. Objects made with Prefab stay outside the scene and are only referenced by the scripts
 * that hold them. Level builds one table for every level name, varying only the flipper script and
 * the unlock target on the finish screen.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the game's scenes from the real scripts. Art and sound are blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Order matters: the scene for Levels[i] has index 3 + i, because Register adds it after the
	/// three fixed scenes. Level reads its place back with IndexOf, only Levels[0] gets no lock at
	/// level select, and only BrickBreaker gets the snap flipper script.
	/// </summary>
	public static readonly string[] Levels = { "DinoMountain", "SpacePlace", "FriendlyForest", "BrickBreaker" };
	/// <summary>
	/// One AudioSource child of BGM per name, in this order, becomes BGMSingleton.bgm.
	/// </summary>
	public static readonly string[] Tracks = { "SunnyHills", "StarDrift", "ForestWalk" };

	public static void Register()
	{
		Host.AddScene("Loading", Loading);
		Host.AddScene("MainScreen", MainScreen);
		Host.AddScene("LevelSelect", LevelSelect);
		foreach (string level in Levels)
		{
			// The foreach variable is fresh on each pass, so every lambda builds its own level.
			Host.AddScene(level, () => Level(level));
		}
	}

	// Helpers

	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, string tag = "Untagged")
	{
		// Every object gets a tag, "Untagged" when none is given.
		GameObject g = new GameObject(name) { tag = tag };
		// Passing false keeps the given offset local to the parent; a null parent leaves the
		// object at the root, where local and world position agree.
		g.transform.SetParent(parent, false);
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// Adds the component, runs set on it at once and returns it. During a scene build Host's
	/// WakeAll returns early and LoadScene wakes everything only after the build, so every field
	/// filled in by set is in place before any Awake runs.
	/// </summary>
	static T Add<T>(this GameObject g, Action<T> set = null) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	/// <summary>
	/// The BoxCollider2D is what lets Host.Hold pick a button as the press target; Host.Click is
	/// handed its target directly.
	/// </summary>
	static GameObject Button(string name, Transform parent, float x, float y, string tag = "Untagged")
	{
		GameObject g = Make(name, parent, x, y, tag);
		g.Add<SpriteRenderer>();
		g.Add<BoxCollider2D>();
		return g;
	}

	/// <summary>
	/// Deactivated before the build ends, so the wake-up pass after the build skips its behaviours;
	/// they get Awake only when something activates the object.
	/// </summary>
	static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	static Text Label(string name, Transform parent, float x = 0, float y = 0, string tag = "Untagged") =>
		Make(name, parent, x, y, tag).Add<Text>();

	/// <summary>
	/// Host.Prefab sets no tag, so it is set here.
	/// </summary>
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject g = Host.Prefab(name);
		g.tag = tag;
		return g;
	}

	/// <summary>The camera, the sound effects and the music that every scene makes.</summary>
	static Camera Common()
	{
		// Tagged MainCamera so Camera.main finds it, which Host.Click needs to turn a target's
		// position into a screen point.
		Camera camera = Make("MainCamera", null, 0, 0, "MainCamera").Add<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		camera.gameObject.Add<DetectDevice>();
		GameObject sfx = Make("SFXMain", null, 0, 0, "SFXMain");
		// 23 AudioSources, all on SFXMain itself; ToArray forces the lazy Select inside this
		// callback, so they are added before the script wakes.
		sfx.Add<MainSFXControllerScript>(s => s.audioClips = Enumerable.Range(0, 23).Select(_ => sfx.Add<AudioSource>()).ToArray());
		GameObject bgm = Make("BGM", null, 0, 0, "BGM");
		bgm.Add<BGMSingleton>(b => b.bgm = Tracks.Select(t => Make(t, bgm.transform).Add<AudioSource>()).ToArray());
		// Returned so Level can add the camera shake to the same object.
		return camera;
	}

	static ParticleSystem Particles(string name, Transform parent = null) => Make(name, parent).Add<ParticleSystem>();

	static GameObject Burst(string name)
	{
		// A one-second effect: particles, then DestroyOverTime after 1.
		GameObject g = Prefab(name);
		g.Add<ParticleSystem>();
		g.Add<DestroyOverTime>(d => d.timeToDestroy = 1);
		return g;
	}

	/// <summary>A floating number: rises, fades and goes after a second.</summary>
	static GameObject Number<T>(string name, Action<T, Text> set) where T : Component, new()
	{
		// The label is a child of the prefab, so a copy made by Host.Copy gets its own Text, and
		// the copied number script points at that Text, not at the prefab's. set receives the
		// script and that label so each kind can fill its own fields.
		GameObject g = Prefab(name);
		Text text = Label(name + "Text", g.transform);
		text.gameObject.Add<FadeOverTime>(f => f.timeToFade = 1);
		g.Add<T>(n => set(n, text));
		g.Add<DestroyOverTime>(d => d.timeToDestroy = 1);
		return g;
	}

	// Scenes

	static void Loading()
	{
		Common();
		// Loading holds only the shared objects and a label for StartLoadScene to write into.
		Text text = Label("LoadText", null);
		text.gameObject.Add<StartLoadScene>(s => s.loadText = text);
	}

	static void MainScreen()
	{
		Common();
		// One burst prefab serves all three characters as both their death and their bumper
		// effect.
		GameObject burst = Burst("CharacterBurst");
		string[] characters = { "Dino", "Alien", "Panda" };
		for (int i = 0; i < characters.Length; i++)
		{
			// i = 0, 1, 2 puts Dino, Alien and Panda at x = -2, 0 and 2, y = 2.
			GameObject character = Button(characters[i], null, -2 + 2 * i, 2, "Enemy");
			character.Add<CharacterMainScreenInteract>(c =>
			{
				c.health = 50;
				c.deathParticleExplosion = burst;
				c.bumperParticleSystem = burst;
			});
		}
		GameObject egg = Make("Egg", null, 0, 0);
		// SecretUnlocked stays a prefab with a sprite; the egg script only holds it.
		GameObject unlocked = Prefab("SecretUnlocked");
		unlocked.Add<SpriteRenderer>();
		egg.Add<MainScreenEggCharacterPop>(e =>
		{
			e.levelUnlockedSprite = unlocked;
			e.spriteTransform = egg.transform;
		});
		// The same LevelSelect script serves as PlayButton here and as BackButton at level select,
		// differing only in sceneName.
		Button("PlayButton", null, 0, -2).Add<LevelSelect>(l => l.sceneName = "LevelSelect");
		Button("ResetButton", null, -2, -4).Add<ResetHighScore>();
		// The settings panel starts hidden and SettingsButton holds it; the mute, music and song
		// title objects under it wake only once it is shown.
		GameObject panel = Hidden(Make("SettingsPanel", null, 0, 0));
		Button("SettingsButton", null, 2, -4).Add<EnableDisableClickedGameObject>(e => e.panel = panel);
		GameObject mute = Button("MuteButton", panel.transform, -2, -1);
		mute.Add<Animator>();
		mute.Add<AudioMuteAll>();
		GameObject music = Button("MusicButton", panel.transform, 0, -1);
		music.Add<BGMPlayPause>(p => p.mute = Make("MusicMuteSprite", music.transform).Add<SpriteRenderer>());
		// Only the left arrow sets leftArrow; the right one keeps the field's default.
		Button("MusicLeft", panel.transform, -1, 1).Add<BGMAudioArrowButton>(a => a.leftArrow = true);
		Button("MusicRight", panel.transform, 1, 1).Add<BGMAudioArrowButton>();
		Label("SongTitle", panel.transform, 0, 3).gameObject.Add<SongTitleTextGrab>();
		// Starts hidden with its message already set; GameWon holds it.
		GameObject congratulations = Hidden(Make("Congratulations"));
		congratulations.Add<Text>(t => t.text = "You won every level!");
		Make("GameWon").Add<GameWon>(g => g.congratulations = congratulations);
		Make("Background").Add<SpriteRenderer>().gameObject.Add<BackgroundScroll>(b => b.scrollSpeed = 0.1f);
		Button("Toy", null, 2, 0).Add<DraggingItems>();
	}

	static void LevelSelect()
	{
		Common();
		// Three anchors at x = -6, 0 and 6, shared by every panel, the controller and the left
		// arrow.
		Transform left = Make("Left", null, -6, 0).transform;
		Transform middle = Make("Middle", null, 0, 0).transform;
		Transform right = Make("Right", null, 6, 0).transform;
		GameObject[] panels = Levels.Select(level =>
		{
			// Each panel is a prefab tagged LevelSelectPanel, so it stays outside the scene; the
			// controller reaches it only through newLevelSelectPanels, in Levels order.
			GameObject panel = Prefab(level + "Panel", "LevelSelectPanel");
			panel.Add<LevelSelectPanel>(p =>
			{
				p.left = left;
				p.middle = middle;
				p.right = right;
			});
			// Added disabled, so the one-second countdown does not run until something enables it.
			panel.Add<DestroyOverTime>(d =>
			{
				d.timeToDestroy = 1;
				d.enabled = false;
			});
			Button(level + "Start", panel.transform, 0, -2).Add<LevelSelectStartButton>(s => s.sceneName = level);
			// The first level is never locked. Every other panel gets a lock keyed on the level
			// name plus "Unlocked", the same form of string that StarBonusAmountText.levelToUnlock
			// gets in Level.
			if (level != Levels[0])
			{
				Make(level + "Lock", panel.transform).Add<SpriteRenderer>().gameObject.Add<LevelSelectLockedUnlocked>(l => l.levelUnlockedName = level + "Unlocked");
			}
			GameObject stars = Make(level + "Stars", panel.transform, 0, 2);
			stars.Add<LevelSelectProgressStars>(s =>
			{
				s.levelProgressStars = level + "ProgressStars";
				// i = 1, 2, 3 gives stars at x = -1, 0 and 1, dimmed to grey; levelProgressStars
				// is the same string StarBonusAmountText gets in Level.
				s.stars = Enumerable.Range(1, 3).Select(i => Make(level + "Star" + i, stars.transform, i - 2, 0).Add<SpriteRenderer>(r => r.color = new Color(0.3f, 0.3f, 0.3f))).ToArray();
			});
			Make(level + "Best", panel.transform, 0, 1).Add<GetNameGetHighScore>(g =>
			{
				// These keys use the same strings as HighScoreSript.levelName and
				// HighScoreInitials.levelName in Level.
				g.levelName = level + "HighScore";
				g.levelNameName = level + "Name";
				g.name = Label(level + "BestName", panel.transform, -1, 1);
				g.score = Label(level + "BestScore", panel.transform, 1, 1);
			});
			return panel;
		}).ToArray();
		GameObject carousel = Make("Carousel");
		LevelSelectController controller = carousel.Add<LevelSelectController>(c =>
		{
			c.newLevelSelectPanels = panels;
			c.leftTransform = left;
			c.rightTransform = right;
		});
		carousel.Add<LevelSelectLevelIndexStart>();
		LevelSelectBackgroundScroll background = Make("Background").Add<SpriteRenderer>().gameObject.Add<LevelSelectBackgroundScroll>(b => b.scrollAmount = 0.05f);
		// Only the left arrow also gets rightTransform.
		Button("LeftArrow", null, -2, -4).Add<LevelSelectArrowLeft>(a =>
		{
			a.levelSelectController = controller;
			a.levelSelectBackgroundScript = background;
			a.rightTransform = right;
		});
		Button("RightArrow", null, 2, -4).Add<LevelSelectArrowRight>(a =>
		{
			a.levelSelectController = controller;
			a.levelSelectBackgroundScript = background;
		});
		Make("FadeToBlack", null, 0, 0, "FadeToBlack").Add<Animator>();
		Button("BackButton", null, -2, 4).Add<LevelSelect>(l => l.sceneName = "MainScreen");
	}

	static void Level(string level)
	{
		Camera camera = Common();
		// Goes on the camera's own object, passed to the shake script as mainCamera, with
		// shakeControl 4.
		camera.gameObject.Add<TiltCameraShakeScript>(t =>
		{
			t.mainCamera = camera;
			t.shakeControl = 4;
		});
		// 0 to 3 for the four Levels names; it sets the unlock target and the next level index on
		// the finish screen.
		int index = Array.IndexOf(Levels, level);

		// Prefabs
		GameObject burst = Burst("Particles");
		GameObject damageNumber = Number<FloatingNumbers>("DamageNumber", (n, t) =>
		{
			n.moveSpeed = 1;
			n.displayNumber = t;
		});
		GameObject multiplierNumber = Number<FloatingNumbers>("MultiplierNumber", (n, t) =>
		{
			n.moveSpeed = 1;
			n.displayNumber = t;
			n.postfixString = "X";
		});
		GameObject pointsNumber = Number<FloatingPointsOnDestroy>("PointsNumber", (n, t) =>
		{
			n.moveSpeed = 1;
			n.displayNumber = t;
		});
		// Unlike the other numbers, this one carries a fixed -25 with an HP suffix, and only the
		// bottom detector gets it.
		GameObject bottomNumber = Number<FloatingPointsOnDestroy>("BottomDamageNumber", (n, t) =>
		{
			n.moveSpeed = 1;
			n.displayNumber = t;
			n.pointsNumber = -25;
			n.postfixString = "HP";
		});
		GameObject healthNumber = Number<FloatingPointsOnDestroy>("HealthNumber", (n, t) =>
		{
			n.moveSpeed = 1;
			n.displayNumber = t;
			n.postfixString = "HP";
		});
		// The explosion prefab carries the camera shake and its own floating number as a child, so
		// each copy of it has both.
		GameObject explosion = Burst("BombExplosion");
		explosion.Add<CamShakeOnBombExplosion>(c => c.shakeControl = 10);
		Text explosionText = Label("ExplosionNumber", explosion.transform);
		explosionText.gameObject.Add<FloatingExplosionNumbers>(n =>
		{
			n.moveSpeed = 1;
			n.displayNumber = explosionText;
		});
		GameObject bomb = Prefab("Bomb");
		// The bomb prefab refers to the explosion prefab, and ClickBombButton later gets the bomb
		// prefab.
		bomb.Add<BombScript>(b =>
		{
			b.bombTimer = 1;
			b.radius = 1.5f;
			b.particleExplosion = explosion;
		});
		GameObject healthPack = Prefab("HealthPack");
		healthPack.Add<CircleCollider2D>(c => c.isTrigger = true);
		healthPack.Add<HealthPackScript>(h =>
		{
			h.healthPackValue = 25;
			h.healthNumber = healthNumber;
		});
		// Ball and ExtraBall are prefabs and neither is placed in the scene: the first goes to
		// GameControllerScript with the spawn point, the second to the multiball controller.
		GameObject ball = Ball("Ball", "Player");
		// The arrow is a child of the ball, so in a copy of the ball its rigid field refers to the
		// copy's own body.
		Make("StartArrow", ball.transform, 0, 1).Add<PlayerStartArrow>(a => a.rigid = ball.GetComponent<Rigidbody2D>());
		GameObject extraBall = Ball("ExtraBall", "PlayerMulti");
		GameObject startScreen = Prefab("StartScreen");
		startScreen.Add<Animator>();
		// Added disabled with a half-second countdown, like the level select panels.
		startScreen.Add<DestroyOverTime>(d =>
		{
			d.timeToDestroy = 0.5f;
			d.enabled = false;
		});
		Button("StartButton", startScreen.transform, 0, 0).Add<StartGameStartMenuButton>();
		GameObject finishStar = Prefab("FinishStar");
		finishStar.Add<CircleCollider2D>(c => c.isTrigger = true);
		finishStar.Add<FinishStarPickUp>();
		finishStar.Add<Spin2DBillboard>(s => s.speed = 90);
		GameObject plungeOverlay = Prefab("PlungeOverlay");
		plungeOverlay.Add<PlungeOverylayDestroy>();
		Make("FlipperOverlay", plungeOverlay.transform).Add<TutorialFlipperOverlay>();
		GameObject generalOverlay = Prefab("GeneralOverlay");
		// The general overlay and the tutorial both hold the plunge overlay, whose child carries
		// the flipper tutorial.
		generalOverlay.Add<TutorialGeneralOverlay>(t => t.plungeOverlay = plungeOverlay);

		// Round
		GameObject controller = Make("GameController", null, 0, 0, "GameController");
		// Base values for a round, shared by the HUD, the bottom detector, the hole, the rainbow
		// and every enemy.
		PlayerStats stats = controller.Add<PlayerStats>(s =>
		{
			s.damage = 10;
			s.bombDamage = 20;
			s.bombs = 2;
			s.health = 100;
			s.damageMulitplier = 1;
		});
		Make("TimeScale", controller.transform, 0, 0, "TimeScaleController").Add<TimeScaleController>(t =>
		{
			t.slowmoScale = 0.5f;
			t.slowMoDuration = 1;
		});
		// The spawn point at (2.3, -3) sits half a unit above the plunger trigger at (2.3, -3.5).
		Transform spawn = Make("Spawn", null, 2.3f, -3).transform;
		GameObject bottom = Make("BottomDetector", null, 0, -5);
		bottom.Add<BoxCollider2D>(b => b.isTrigger = true);
		// The bottom trigger at y = -5 uses the -25 HP number.
		BottomDetectorScript bottomDetector = bottom.Add<BottomDetectorScript>(b =>
		{
			b.playerStats = stats;
			b.damageNumber = bottomNumber;
		});
		GameObject timer = Make("Timer", null, 0, 4.5f, "Timer");
		// The Text is added to the timer's own object inside the callback.
		timer.Add<TimerScript>(t => t.timerText = timer.Add<Text>());

		// HUD
		GameObject hud = Make("HUD", null, 0, 4);
		GameObject scoreText = Make("ScoreText", hud.transform, -1, 0, "ScoreText");
		scoreText.Add<Animator>();
		hud.Add<UIController>(u =>
		{
			u.playerStats = stats;
			u.score = scoreText.Add<Text>();
			u.playerHealth = Label("HealthText", hud.transform, 1, 0);
			u.bombs = Label("BombText", hud.transform, 2, 0);
			u.healthSlider = Make("HealthSlider", hud.transform).Add<Slider>();
		});
		Label("ComboText", hud.transform, 0, -1, "ComboFeedbackController").gameObject.Add<ComboFeedbackController>(c =>
		{
			c.combo2x = "2X COMBO";
			c.combo3x = "3X COMBO";
			c.combo4x = "4X COMBO";
			c.combo5x = "5X COMBO";
			c.combo6x = "6X COMBO";
		});
		Make("PlayerHealthBar", hud.transform).Add<HealthBarPlayerScript>(h => h.playerStats = stats);
		GameObject progress = Make("ProgressBar", hud.transform);
		progress.Add<ProgressBarUserInterfaceIndicator>();
		progress.Add<ProgressStarsAdd>();
		// i = 1, 2, 3 places stars at x = -1, 0 and 1 with starsAmount 1, 2 and 3, each with a
		// particle child.
		for (int i = 1; i <= 3; i++)
		{
			GameObject star = Make("ProgressStar" + i, hud.transform, i - 2, 0.5f);
			star.Add<SpriteRenderer>(r => r.color = new Color(0.3f, 0.3f, 0.3f));
			Particles("ProgressStar" + i + "Particles", star.transform);
			int amount = i;
			star.Add<ProgressStarActivate>(p => p.starsAmount = amount);
		}
		Make("FPS", hud.transform).Add<FPSDisplay>();
		Button("BombButton", null, 2, -4.5f).Add<ClickBombButton>(c => c.bomb = bomb);
		GameObject banner = Make("Banner", hud.transform, 0, -2);
		// Setting the startAnimation trigger makes this Animator send ResetAnimatorTrigger to
		// Banner in the next frame, as a clip event would.
		Animator bannerAnimator = banner.Add<Animator>(a => a.events["startAnimation"] = "ResetAnimatorTrigger");
		banner.Add<StopAnimationAfterPlayed>();
		controller.Add<GameStartScript>(g =>
		{
			g.animator = bannerAnimator;
			g.gameStartText = banner.Add<Text>();
		});
		// The Image starts disabled, and EnableOnAwake sits on the same object.
		Make("Frame", hud.transform).Add<Image>(i => i.enabled = false).gameObject.Add<EnableOnAwake>();

		// Pause
		GameObject pauseScreen = Hidden(Make("PauseScreen"));
		Button("PauseButton", null, -2, 4.5f, "PauseGame").Add<PauseGameScript>(p => p.pauseGameScreen = pauseScreen);
		Button("ResumeButton", pauseScreen.transform, 0, 1).Add<ResumeFromPauseScript>();
		Button("ExitButton", pauseScreen.transform, -1, -1).Add<PauseMenuExitButton>(e => e.sceneName = "LevelSelect");
		Button("ReplayButton", pauseScreen.transform, 1, -1).Add<ReplayButtonPauseMenu>();
		Slider musicSlider = Make("MusicSlider", pauseScreen.transform, 0, 2).Add<Slider>();
		Slider effectsSlider = Make("EffectsSlider", pauseScreen.transform, 0, 3).Add<Slider>();
		SliderChangeVolume volume = Make("Volume", pauseScreen.transform).Add<SliderChangeVolume>(v =>
		{
			v.bGMSlider = musicSlider;
			v.sFXSlider = effectsSlider;
		});
		// The listeners are added only after the volume script exists. The slider calls them only
		// when its value changes, so setting the same value twice calls them once.
		musicSlider.onValueChanged.AddListener(volume.BGMOnValueChange);
		effectsSlider.onValueChanged.AddListener(volume.SFXOnValueChange);
		GameObject mute = Button("MuteButton", pauseScreen.transform, 2, 1);
		mute.Add<AudioMutePause>(a => a.volumeMute = Make("MuteSprite", mute.transform).Add<SpriteRenderer>());

		// Table
		GameObject hole = Make("Hole", null, -2, 0, "Hole");
		hole.Add<CircleCollider2D>(c => c.isTrigger = true);
		BounceOutOfHole bounce = hole.Add<BounceOutOfHole>(b =>
		{
			b.shootSpeed = 2;
			b.waitTime = 50;
			// Two shoot targets, to the upper right and the upper left of the hole.
			b.shootDirection = Make("HoleShoot", null, 3, 5).transform;
			b.shootDirectionMini = Make("HoleShootMini", null, -3, 5).transform;
		});
		// The hole's scripts share one BounceOutOfHole, which the multiball controller also gets.
		hole.Add<AwardPointsInHole>(a =>
		{
			a.score = 500;
			a.bounceOutOfHoleScript = bounce;
			a.pointsNumber = pointsNumber;
			a.playerStats = stats;
		});
		hole.Add<PlayCloudParticleSystem>(p =>
		{
			p.bounceOutOfHoleScript = bounce;
			p.smokeParticleSystem = Particles("Smoke", hole.transform);
		});
		// Starts hidden; only the multiball controller holds it.
		GameObject safety = Hidden(Make("Safety", null, 0, -4.5f));
		safety.Add<BoxCollider2D>(c => c.isTrigger = true);
		safety.Add<MulitBallSafetyShootOut>(s =>
		{
			s.outForce = 10;
			s.shootDirection = Make("SafetyShoot", null, 0, 50).transform;
		});
		MulitBallControllerScript multiBall = Make("MultiBall", null, 0, 0, "MultiBall").Add<MulitBallControllerScript>(m =>
		{
			m.multiBallTimer = 3;
			m.timePerBallWait = 1;
			m.playerMultiSpawn = Make("MultiSpawn", null, 0, 3).transform;
			GameObject multiballBanner = Make("MultiballBanner", hud.transform, 0, -3);
			m.animator = multiballBanner.Add<Animator>();
			m.multiballText = multiballBanner.Add<Text>();
			m.playerMulti = extraBall;
			m.multiBallSafety = safety;
			m.bounceOutOfHole = bounce;
		});
		Make("LeftFlipper", null, -1, -4, "LeftFlipper").Add<Rigidbody2D>();
		Make("RightFlipper", null, 1, -4, "RightFlipper").Add<Rigidbody2D>();
		GameObject flippers = Make("FlipperControl");
		// BrickBreaker alone gets the snap flipper script; both variants get torque 500.
		if (level == "BrickBreaker")
		{
			flippers.Add<FlipperControlSnap>(f => f.torqueForce = 500);
		}
		else
		{
			flippers.Add<FlipperControlScript>(f => f.torqueForce = 500);
		}
		flippers.Add<FlipperSFX>();
		GameObject plunger = Make("Plunger", null, 2.3f, -3.5f);
		plunger.Add<BoxCollider2D>(b => b.isTrigger = true);
		plunger.Add<PlungerSpringScript>(p =>
		{
			p.plungerForce = 1;
			p.plungeDirection = Make("PlungeDirection", null, 0, 9).transform;
		});
		GameObject bumper = Make("Bumper", null, 1, 0);
		bumper.Add<CircleCollider2D>();
		bumper.Add<BumperHitDetect>();
		bumper.Add<BumperParticleSystem>(b => b.bumperParticleSystem = burst);
		bumper.Add<CamShakeSimple>(c => c.mainCamera = camera);
		bumper.Add<ChangeColorWithHitScript>();
		GameObject rainbow = Make("Rainbow", null, 0, -1);
		// i = 1 to 7 places lanes from x = -1.5 to 1.5 in half steps. Their sprites start hidden,
		// and rainbowPieces lists their renderers in lane order.
		RainbowPlayerDetect[] lanes = Enumerable.Range(1, 7).Select(i =>
		{
			GameObject lane = Make("Lane" + i, rainbow.transform, i * 0.5f - 2, 0);
			lane.Add<SpriteRenderer>(r => r.enabled = false);
			lane.Add<BoxCollider2D>(b => b.isTrigger = true);
			return lane.Add<RainbowPlayerDetect>(r => r.timeEnabled = 60);
		}).ToArray();
		rainbow.Add<RainbowPointController>(r =>
		{
			r.score = 1000;
			r.pointsNumber = pointsNumber;
			r.pointsNumberTransform = rainbow;
			r.playerStats = stats;
			r.leftParticles = Particles("RainbowLeft", rainbow.transform);
			r.rightParticles = Particles("RainbowRight", rainbow.transform);
			r.rainbowPieces = lanes.Select(l => l.GetComponent<SpriteRenderer>()).ToArray();
			r.timeTillRainbowDissapears = 120;
		});
		GameObject loop = Make("Loop", null, 2, 2);
		loop.Add<BoxCollider2D>(b => b.isTrigger = true);
		loop.Add<LoopScript>();

		// Enemies
		GameObject Enemy(string name, float x, float y, float health, string tag)
		{
			// Each enemy sits on the Enemy layer and shares the stats, the number and burst
			// prefabs and a score of 300. Its health bar child points at its own EnemyHealth, and
			// the object is returned so callers can add more.
			GameObject enemy = Make(name, null, x, y, tag);
			enemy.layer = LayerMask.NameToLayer("Enemy");
			enemy.Add<CircleCollider2D>();
			enemy.Add<Animator>();
			EnemyHealth enemyHealth = enemy.Add<EnemyHealth>(e =>
			{
				e.health = health;
				e.score = 300;
				e.playerStats = stats;
				e.damageNumber = damageNumber;
				e.multiplierNumber = multiplierNumber;
				e.pointsNumber = pointsNumber;
				e.deathParticleExplosion = burst;
				e.slowMoMinCollVel = 10;
			});
			enemy.Add<TimeScaleScript>(t => t.slowMoMinCollVel = 10);
			enemy.Add<EnemyHitSFX>();
			Make(name + "HealthBar", enemy.transform, 0, 0.5f).Add<HealthBarScript>(h => h.enemyHealth = enemyHealth);
			return enemy;
		}
		// Only Enemy1 holds the health pack.
		Enemy("Enemy1", -1, 2, 100, "Enemy").GetComponent<EnemyHealth>().healthPack = healthPack;
		Enemy("Enemy2", 1, 2, 100, "Enemy");
		Enemy("Enemy3", 0, 4, 100, "Enemy");
		Enemy("MiniBoss", 2, -1, 50, "MiniBoss").Add<MiniBossScript>(m => m.multiBallController = multiBall);
		// The balloon also gives 200 points through PointsOnDestroy, and it is the object the
		// panda drop script holds.
		GameObject balloon = Enemy("Balloon", -2, 4, 30, "Enemy");
		balloon.Add<PointsOnDestroy>(p =>
		{
			p.playerStats = stats;
			p.score = 200;
		});
		GameObject panda = Make("Panda", null, -2, 3);
		panda.Add<SpriteRenderer>();
		panda.Add<FlipSpriteDirectionScript>();
		Sway sway = panda.Add<Sway>(s =>
		{
			// The sway's far end is a child one unit to the right of the panda.
			s.farEnd = Make("PandaSwayEnd", panda.transform, 1, 0).transform;
			s.secondsForOneLength = 2;
		});
		panda.Add<PandaBossDrop>(p =>
		{
			p.pandaDropTransform = Make("PandaDrop", null, -2, 1).transform;
			p.balloon = balloon;
			p.timeToDrop = 2;
			p.swayScript = sway;
		});
		GameObject finishSpawn = Make("FinishStarSpawn", null, 0, 1);
		finishSpawn.Add<BrickBreakerFinishStar>(b =>
		{
			b.finishStar = finishStar;
			b.finishStarTransform = finishSpawn.transform;
		});

		// Tutorial and scenery
		GameObject tutorial = Make("Tutorial");
		tutorial.Add<GameTutorial>(t =>
		{
			t.plungeOverlay = plungeOverlay;
			t.generalOverlay = generalOverlay;
		});
		GameObject damageOverlay = Hidden(Make("HealthDamageOverlay"));
		damageOverlay.Add<TutorialHealthDamageOverlay>();
		damageOverlay.Add<TutorialHealthDamageScript>();
		// The damage overlay starts hidden; Tutorial gets it, while GameTutorial gets the two
		// prefab overlays.
		tutorial.Add<Tutorial>(t => t.overlay = damageOverlay);
		Make("Background").Add<SpriteRenderer>().gameObject.Add<BackgroundScroll>(b => b.scrollSpeed = 0.1f);

		// The finish screen: the final score menu
		GameObject finish = Prefab("FinishScreen");
		// Setting FinalMenuRestartExit sends RestartScene to the finish screen one frame later.
		finish.Add<Animator>(a => a.events["FinalMenuRestartExit"] = "RestartScene");
		finish.Add<FinishMenuReplayButton>();
		finish.Add<CalculateFinalScore>();
		Transform f = finish.transform;
		// The final score label holds both bonus labels; all three get a waitTime of 30.
		FinalStarMenuText starBonus = Label("StarBonus", f, 0, 2).gameObject.Add<FinalStarMenuText>(s => s.waitTime = 30);
		FinalTimeMenuText timeBonus = Label("TimeBonus", f, 0, 1).gameObject.Add<FinalTimeMenuText>(t => t.waitTime = 30);
		Label("TimeBonusX", f, 2, 1).gameObject.Add<TimeBonus2X>(t => t.finalTimeMenuText = timeBonus);
		Label("FinalScore", f, 0, 0).gameObject.Add<FinalScoreMenuText>(s =>
		{
			s.waitTime = 30;
			s.finalStarMenuText = starBonus;
			s.finalTimeMenuText = timeBonus;
		});
		Label("StarAmount", f, 2, 2).gameObject.Add<StarBonusAmountText>(s =>
		{
			// Traced: DinoMountain (0) gets "SpacePlaceUnlocked", SpacePlace (1) gets
			// "FriendlyForestUnlocked", and indices 2 and 3 get an empty string.
			// indexOfNewLevelSelect is the next index, for example 1 for DinoMountain.
			s.levelToUnlock = index < 2 ? Levels[index + 1] + "Unlocked" : "";
			s.levelProgressStars = level + "ProgressStars";
			s.indexOfNewLevelSelect = index + 1;
		});
		// The NEW label and the initials panel start hidden; HighScoreSript holds both, and
		// HighScoreInitials holds the panel too.
		GameObject newText = Hidden(Make("NewHighScore", f, 2, -1));
		newText.Add<Text>(t => t.text = "NEW!");
		newText.Add<Animator>();
		GameObject initialsPanel = Hidden(Make("InitialsPanel", f, 0, -3));
		InputField initials = Make("Initials", initialsPanel.transform).Add<InputField>();
		Button("SaveInitials", initialsPanel.transform, 1, 0).Add<HighScoreInitials>(h =>
		{
			h.levelName = level + "Name";
			h.initials = initials;
			h.highScoreInitialPanel = initialsPanel;
		});
		GameObject highScore = Make("HighScore", f, 0, -1);
		highScore.Add<Text>();
		highScore.Add<Animator>();
		highScore.Add<HighScoreSript>(h =>
		{
			h.levelName = level + "HighScore";
			h.newText = newText;
			h.highScoreTitleText = Make("HighScoreTitle", f, 0, -2).Add<Animator>();
			h.highScorePanelInitials = initialsPanel;
		});
		Button("FinishExit", f, -1, -4).Add<FinishMenuExitButton>(e => e.sceneName = "LevelSelect");
		Button("FinishReplay", f, 1, -4).Add<FinalMenuReplayButtonController>();

		// Gets the start and finish prefabs, the ball prefab and its spawn point, and the bottom
		// detector, each made earlier in this build.
		controller.Add<GameControllerScript>(g =>
		{
			g.startScreen = startScreen;
			g.finishScreen = finish;
			g.player = ball;
			g.playerSpawn = spawn;
			g.bottomDetectorScript = bottomDetector;
		});
		controller.Add<FindAllEnemyHealthScripts>();
	}

	/// <summary>A waiting ball: kinematic until launched.</summary>
	static GameObject Ball(string name, string tag)
	{
		GameObject ball = Prefab(name, tag);
		// Kinematic at first; the same colliders and ball scripts go on both the main ball and the
		// extra ball.
		ball.Add<Rigidbody2D>(r => r.isKinematic = true);
		ball.Add<CircleCollider2D>();
		ball.Add<BoxCollider2D>();
		ball.Add<SpriteRenderer>();
		ball.Add<TrailRenderer>();
		ball.Add<TouchKinematicBool>();
		ball.Add<PlayerBallStats>(p => p.damageMultiplier = 1);
		ball.Add<TiltScript>(t => t.shakeControl = 40);
		ball.Add<AccelerometerScript>();
		ball.Add<IgnoreCollisionHole>();
		ball.Add<LimitVelocity>();
		return ball;
	}
}
