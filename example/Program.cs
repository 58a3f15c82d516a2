/*
 * Drives the game from standard input. Scenes.Register adds every scene to Host, and LoadScene(0)
 * builds the first one added. After that, each non-blank line is split on spaces, run as one
 * command and followed by a printout of the active scene and every enabled Text. A failing command
 * prints its message and the loop goes on, so the state after a partly run command is still
 * printed.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the game's scenes from typed commands, one a line on standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.LoadScene(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			Print();
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses alike on every machine; "frames 2.5" runs 2 frames after
	/// the int cast.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static GameObject Named(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);

	static GameObject Ball => GameObject.FindGameObjectWithTag("Player") ?? throw new ArgumentException("no ball");

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "frames": Host.Frames((int)Number(w[1])); break;
			case "click": Host.Click(Named(w[1])); break;
			// Hold and release run one frame themselves so the press or release is sent; click
			// runs its own frame inside Host.Click.
			case "hold": Host.Hold(Number(w[1]), Number(w[2])); Host.Frames(1); break;
			case "release": Host.Release(); Host.Frames(1); break;
			case "key": Host.Key(Enum.Parse<KeyCode>(w[1], true)); break;
			case "hit": Host.Collide(Ball, Named(w[1]), new Vector2(0, Number(w[2]))); break;
			case "enter": Host.Enter(Ball, Named(w[1])); break;
			case "leave": Host.Leave(Ball, Named(w[1])); break;
			case "tilt": Host.Tilt(new Vector3(Number(w[1]), Number(w[2]), Number(w[3]))); break;
			case "slide": Named(w[1]).GetComponent<Slider>().value = Number(w[2]); break;
			case "type": Named(w[1]).GetComponent<InputField>().text = string.Join(" ", w.Skip(2)); break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
	}

	static void Print()
	{
		Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
		foreach (Text text in UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Where(t => t.enabled))
		{
			Console.WriteLine("  " + text.name + ": " + text.text.Replace("\n", " "));
		}
	}
}
