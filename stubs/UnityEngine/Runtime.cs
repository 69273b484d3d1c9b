// Stand-in for the Unity engine's input, time, log, preferences and application calls. There is
// no browser or store here: opening a URL and quitting print what they would do.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keyDown == key;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Outlives a level load, as in Unity.
		/// </summary>
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
	}

	public static class Mathf
	{
		public static int FloorToInt (float f)
		{
			return (int)Math.Floor (f);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static int GetInt (string key)
		{
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void Save ()
		{
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (string name)
		{
			Engine.Load (name);
		}

		/// <summary>
		/// An index into the build's scene list.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.Load (Engine.buildScenes [index]);
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL: " + url);
		}

		public static void Quit ()
		{
			Debug.Log ("Quit");
			Engine.quit = true;
		}
	}
}
