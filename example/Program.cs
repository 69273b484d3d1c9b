// Plays the engine's part for the game's scripts: builds each scene's objects as the engine's
// scene would hold them, runs frames, and turns typed commands into button presses, key presses
// and collisions. The commands are in the README.
using System;
using System.Linq;
using System.Reflection;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Scenes.Start loads mainMenu. The first Run (0.1f) gives every behaviour its Start and a few
// Updates before the first status line is printed.
Scenes.Start ();
Scenes.Run (0.1f);
Status ();
string line;
// The loop ends at the end of input, or when Application.Quit sets Engine.quit.
while (!Engine.quit && (line = Console.ReadLine ()) != null) {
	// The split keeps at most two parts, so "select Level 5" gives the command "select" and the
	// whole name "Level 5".
	string[] words = line.Trim ().Split (' ', 2);
	string rest = words.Length > 1 ? words [1] : "";
	// These are looked up again for each line because the previous command may have loaded another
	// scene. Both are null in the menu scenes.
	park level = Object.FindObjectOfType (typeof(park)) as park;
	destroyObjt obstacle = Object.FindObjectOfType (typeof(destroyObjt)) as destroyObjt;
	int layer;
	if (words [0] == "click") {
		// DeclaredOnly makes inherited public methods such as StartCoroutine or GetComponent not
		// count as buttons. Only methods declared on the behaviour's own class match.
		MonoBehaviour target = Object.FindObjectsOfType (typeof(MonoBehaviour)).Cast<MonoBehaviour> ()
			.FirstOrDefault (b => b.GetType ().GetMethod (rest, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
		if (target == null) {
			Console.WriteLine ("No button " + rest + " here.");
			continue;
		}
		target.gameObject.SendMessage (rest);
	} else if (words [0] == "escape") {
		Engine.PressKey (KeyCode.Escape);
	} else if (words [0] == "wait" && float.TryParse (rest, out float seconds)) {
		Scenes.Run (seconds);
	} else if (words [0] == "select" && Application.loadedLevelName == "MadLevel") {
		// LoadLevelByName dereferences the level it finds, so an unknown name is refused here
		// first.
		if (MadLevel.activeConfiguration.FindLevelByName (rest) == null) {
			Console.WriteLine ("No level " + rest + ".");
			continue;
		}
		MadLevel.LoadLevelByName (rest);
	} else if (words [0] == "hit" && obstacle != null && level != null) {
		// FindObjectOfType returns the first active obstacle, obstacle1. Once that one's object is
		// inactive, the next obstacle is used. The collision's other object is the truck.
		obstacle.gameObject.SendMessage ("OnCollisionEnter", new Collision (level.gameObject));
	} else if (words [0] == "trigger" && level != null && int.TryParse (rest, out layer)) {
		// The new object joins the current scene, because the GameObject constructor adds it to
		// Engine.scene.
		level.gameObject.SendMessage ("OnTriggerEnter", new GameObject ("trigger") { layer = layer }.AddComponent<Collider> ());
	} else if (words [0] == "collide" && level != null && int.TryParse (rest, out layer)) {
		level.gameObject.SendMessage ("OnCollisionEnter", new Collision (new GameObject ("hazard") { layer = layer }));
	} else {
		Console.WriteLine ("Unknown command here: " + line);
		// Skipping here means a rejected line runs no frames and prints no status.
		continue;
	}
	// This is five frames. Loads and coroutines started by the command get to run before the
	// status line.
	Scenes.Run (0.1f);
	Status ();
}

// One line: the scene, the canvases shown, the texts and the time scale.
void Status ()
{
	// FindObjectsOfType only finds objects that are active. Canvases that are disabled are then
	// filtered out.
	string shown = string.Join (", ", Object.FindObjectsOfType (typeof(Canvas)).Cast<Canvas> ().Where (c => c.enabled).Select (c => c.gameObject.name));
	string texts = string.Join ("", Object.FindObjectsOfType (typeof(Text)).Cast<Text> ().Select (t => " | " + t.gameObject.name + " " + t.text));
	Console.WriteLine ("== " + Application.loadedLevelName + " | shown: " + shown + texts + " | time scale " + Time.timeScale);
}

/// <summary>
/// The build's scenes, filled as the engine's scenes would hold them.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// A fixed step of one fiftieth of a second.
	/// </summary>
	public const float frame = 0.02f;

	/// <summary>
	/// Sets the build's scene list and loads its first scene, mainMenu.
	/// </summary>
	public static void Start ()
	{
		// The order fixes the index: LoadLevel (0) loads mainMenu.
		Engine.buildScenes = new[] { "mainMenu", "MadLevel", "T1", "T2", "T3" };
		// Engine.Load clears the scene before calling this, so objects that Build creates land in
		// the new scene.
		Engine.buildScene = Build;
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Frames for that long.
	/// </summary>
	public static void Run (float seconds)
	{
		// The half-frame margin absorbs float drift. For 0.1 the limit is 0.09, so run takes 0,
		// 0.02, 0.04, 0.06 and 0.08, which is five frames.
		for (float run = 0; run < seconds - frame / 2; run += frame)
			Engine.RunFrame (frame);
	}

	public static void Build (string scene)
	{
		if (scene == "mainMenu") {
			mainmenu menu = Add<mainmenu> ("mainmenu");
			menu.exitwind = Add<Canvas> ("exitwind");
			menu.ratewind = Add<Canvas> ("ratewind");
			menu.playbtn = Add<Button> ("play");
			menu.morebtn = Add<Button> ("more");
			menu.ratebtn = Add<Button> ("rate");
			menu.exitbtn = Add<Button> ("exit");
		} else if (scene == "MadLevel") {
			Add<backBtn> ("backBtn");
		} else {
			park car = Add<park> ("truck");
			car.gameObject.layer = 14;
			CarControllerV2 controller = car.gameObject.AddComponent<CarControllerV2> ();
			controller.mobileController = true;
			controller.steeringWheelControl = true;
			car.PlayerCar = car.transform;
			car.carposition = new[] { Place ("carposition0", 10, 0, 20), Place ("carposition1", -15, 0, 40) };
			car.txtscr = Add<Text> ("score");
			car.Txttime = Add<Text> ("time");
			car.timestop = new GameObject ("timer");
			car.success = Add<Canvas> ("success");
			car.failedwind = Add<Canvas> ("failedwind");
			car.exitcanvas = Add<Canvas> ("exitcanvas");
			car.ratecanvas = Add<Canvas> ("ratecanvas");
			// All three obstacles write to the same score text as the truck.
			for (int i = 1; i <= 3; i++)
				Add<destroyObjt> ("obstacle" + i).txtscore = car.txtscr;
			Add<changeControl> ("ChangeCont");
		}
	}

	static T Add<T> (string name) where T : Component, new ()
	{
		// The object joins whichever scene is loaded when Add runs.
		return new GameObject (name).AddComponent<T> ();
	}

	static Transform Place (string name, float x, float y, float z)
	{
		Transform place = new GameObject (name).transform;
		place.position = new Vector3 (x, y, z);
		return place;
	}
}
