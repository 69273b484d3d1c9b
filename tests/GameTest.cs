using System;
using System.IO;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Loads scenes the way the example does and reads what the game printed.
/// </summary>
public abstract class GameTest
{
	StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (output);
		Advertisement.ready = false;
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	protected string Printed ()
	{
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	protected static T Find<T> () where T : Object
	{
		return Object.FindObjectOfType (typeof(T)) as T;
	}

	protected static mainmenu MainMenu ()
	{
		Scenes.Start ();
		Scenes.Run (0.1f);
		return Find<mainmenu> ();
	}

	/// <summary>
	/// Main menu, play, then that level picked on the level select screen; Printed () holds what
	/// the level printed as it opened.
	/// </summary>
	protected park Level (string name)
	{
		MainMenu ();
		Click ("play");
		Printed ();
		MadLevel.LoadLevelByName (name);
		Scenes.Run (0.1f);
		return Find<park> ();
	}

	/// <summary>
	/// A button press, as the example makes it, and a short stretch of frames.
	/// </summary>
	protected static void Click (string method)
	{
		Object.FindObjectsOfType (typeof(MonoBehaviour)).Cast<MonoBehaviour> ().First (b => b.GetType ().GetMethod (method) != null).gameObject.SendMessage (method);
		Scenes.Run (0.1f);
	}

	protected static void Escape ()
	{
		Engine.PressKey (KeyCode.Escape);
		Scenes.Run (0.1f);
	}

	protected static void Hit (park level)
	{
		Find<destroyObjt> ().gameObject.SendMessage ("OnCollisionEnter", new Collision (level.gameObject));
		Scenes.Run (0.1f);
	}
}
