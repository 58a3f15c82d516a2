using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts clean and plays the scenes that example/ builds.</summary>
public abstract class Play
{
	protected Play()
	{
		Host.Reset();
		Scenes.Register();
	}

	protected static void Open(string scene, bool tutorial = false)
	{
		if (!tutorial)
		{
			PlayerPrefs.SetInt("FirstTime", 1);
		}
		SceneManager.LoadScene(scene);
		Host.Frames(2);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static T Get<T>(string name) => Find(name).GetComponent<T>();
	protected static int Count(string name) => Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == name);
	protected static GameObject Ball => GameObject.FindGameObjectWithTag("Player");
	protected static Rigidbody2D BallBody => Ball.GetComponent<Rigidbody2D>();
	protected static PlayerStats Stats => Get<PlayerStats>("GameController");
	protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;
	static AudioSource[] Clips => Get<MainSFXControllerScript>("SFXMain").audioClips;
	protected static bool Sound(int n) => Clips[n].isPlaying;

	protected static void Quiet()
	{
		foreach (AudioSource clip in Clips)
		{
			clip.Stop();
		}
	}

	/// <summary>Opens a level and clicks its start screen's button.</summary>
	protected static void Round(string level = "DinoMountain", bool tutorial = false)
	{
		Open(level, tutorial);
		Host.Click(Find("StartButton"));
		Host.Frames(1);
	}

	protected static void Hit(string name, float speed = 12)
	{
		Host.Collide(Ball, Find(name), new Vector2(0, speed));
		Host.Frames(1);
	}

	protected static void Launch()
	{
		for (int i = 0; i < 2 && BallBody.isKinematic; i++)
		{
			Host.Click(Ball);
		}
	}

	/// <summary>Runs frames while a hole holds the ball, at most 100, and counts them.</summary>
	protected static int FramesWhileHeld()
	{
		int frames = 0;
		for (; frames < 100 && BallBody.isKinematic; frames++)
		{
			Host.Frames(1);
		}
		return frames;
	}

	/// <summary>Sends four balls to the bottom, which costs the whole 100 health.</summary>
	protected static void LoseAllHealth()
	{
		for (int i = 0; i < 4; i++)
		{
			Host.Enter(Ball, Find("BottomDetector"));
			Host.Frames(1);
		}
	}

	/// <summary>Destroys every Enemy with fast hits.</summary>
	protected static void ClearEnemies()
	{
		foreach (string enemy in new[] { "Enemy1", "Enemy2", "Enemy3", "Balloon" })
		{
			while (Find(enemy) != null)
			{
				Hit(enemy);
			}
		}
	}
}
