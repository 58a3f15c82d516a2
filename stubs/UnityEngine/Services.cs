// Plain stand-in for the engine: time, input, screen, prefs, log, GUI, layers, contacts and scenes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }
		public static int touchCount { get; internal set; }
		public static bool GetKey(KeyCode key) => Host.keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key);
		/// <summary>
		/// Only button 0 is ever reported here. Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && Host.mouse;
		public static bool GetMouseButtonDown(int button) => button == 0 && Host.mouseDown;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1080;
		public static int height { get; internal set; } = 1920;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and Save does nothing, unlike Unity, which keeps them on
		/// disk.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>
		/// Nothing is drawn, unlike Unity. Only the text is kept, on Host.Label.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) => Host.Label = text;
	}

	public static class LayerMask
	{
		internal static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Enemy" };

		public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
		public static int GetMask(params string[] layerNames) => layerNames.Sum(n => 1 << NameToLayer(n));
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
		public Vector2 relativeVelocity { get; internal set; }
	}

	public static class Physics2D
	{
		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
		{
			if (ignore)
			{
				Host.ignored.Add((collider1, collider2));
			}
			else
			{
				Host.ignored.Remove((collider1, collider2));
				Host.ignored.Remove((collider2, collider1));
			}
		}

		/// <summary>
		/// Only each object's position is tested against the circle, unlike Unity, which tests
		/// collider shapes.
		/// </summary>
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
			Host.Live().Where(g => (layerMask & (1 << g.layer)) != 0 && ((Vector2)g.transform.position - point).magnitude <= radius)
				.SelectMany(g => g.components.OfType<Collider2D>().Where(c => c.enabled)).ToArray();
	}

	public class AsyncOperation
	{
		internal int scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = Host.SceneName(Host.activeScene), buildIndex = Host.activeScene };
		public static void LoadScene(int sceneBuildIndex) => Host.RequestLoad(sceneBuildIndex);
		public static void LoadScene(string sceneName) => LoadScene(Host.SceneIndex(sceneName));
		/// <summary>
		/// The mode is ignored, so Additive loads like Single, unlike Unity.
		/// </summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);
		public static AsyncOperation LoadSceneAsync(string sceneName) => Host.LoadAsync(Host.SceneIndex(sceneName));
	}
}
