/*
 * Checks gameplay rules through the GameTest helpers. Each test loads a level or the main menu,
 * then hits, clicks named buttons or runs frames. It then checks on-screen text, window state, the
 * loaded scene or the printed output. Tests that edit MadLevel's shared active configuration undo
 * the edit in a finally block, so later tests see the same level list.
 */
using MadLevelManager;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, each branch once.
/// </summary>
public class RuleTests : GameTest
{
	[Theory]
	[InlineData ("Level 1", "75")]
	[InlineData ("Level 2", "75")]
	[InlineData ("Level 5", "50")]
	public void PenaltyByArguments (string name, string score)
	{
		// A single hit scores 75 on Levels 1 and 2 but 50 on Level 5, and must not open the failed
		// window.
		park level = Level (name);
		Hit (level);
		Assert.Equal (score, level.txtscr.text);
		Assert.False (level.failedwind.enabled);
	}

	[Fact]
	public void P5PenaltyStopsAtZero ()
	{
		park level = Level ("Level 5");
		Hit (level);
		Hit (level);
		// This object is captured after two hits; the third hit must leave it active while the
		// score holds at "0".
		destroyObjt last = Find<destroyObjt> ();
		Hit (level);
		Assert.Equal ("0", level.txtscr.text);
		Assert.True (last.gameObject.activeSelf);
	}

	[Theory]
	[InlineData ("Level 3", "T2")]
	[InlineData ("Level 6", "T3")]
	[InlineData ("Level 7", "T3")]
	public void RestartSceneByArguments (string name, string scene)
	{
		park level = Level (name);
		Click ("restartgame");
		Assert.Equal (scene, Application.loadedLevelName);
		// A different park instance shows the scene was actually reloaded, not just renamed.
		Assert.NotSame (level, Find<park> ());
	}

	[Theory]
	[InlineData ("Level 2", -1, 0)]
	[InlineData ("Level 4", 1, 45)]
	[InlineData ("Level 6", 0, -290)]
	[InlineData ("Level 7", 1, 110)]
	public void TruckPlacedByArguments (string name, int position, float turn)
	{
		park level = Level (name);
		// A position of -1 stands for the zero vector; any other value indexes carposition.
		Vector3 expected = position < 0 ? new Vector3 () : level.carposition [position].position;
		Assert.Equal (expected, level.PlayerCar.position);
		Assert.Equal (turn, level.PlayerCar.eulerAngles.y);
	}

	[Fact]
	public void FailsAtATimerOfOne ()
	{
		park level = Level ("Level 1");
		// Starting from 2, one half-second frame must not fail the level; the second frame fails
		// it with "1" left on the timer text.
		level.myTimer = 2;
		Engine.RunFrame (0.5f);
		Assert.False (level.failedwind.enabled);
		Engine.RunFrame (0.5f);
		Assert.True (level.failedwind.enabled);
		Assert.Equal ("1", level.Txttime.text);
	}

	[Fact]
	public void BackToMainLevelWhenConfigured ()
	{
		park level = Level ("Level 1");
		// MainLevel points at scene T3 and is removed in finally, even if loading throws.
		MadLevelConfiguration.Level main = new MadLevelConfiguration.Level { name = "MainLevel", sceneName = "T3", type = MadLevel.Type.Other };
		MadLevel.activeConfiguration.levels.Add (main);
		try {
			level.LoadLevelSelectScreen ();
		} finally {
			MadLevel.activeConfiguration.levels.Remove (main);
		}
		Assert.Equal ("MainLevel", MadLevel.currentLevelName);
		Assert.Equal ("T3", Application.loadedLevelName);
	}

	[Fact]
	public void NoLevelToGoBackTo ()
	{
		park level = Level ("Level 1");
		MadLevelConfiguration.Level select = MadLevel.activeConfiguration.FindLevelByName ("Level Select");
		// With "Level Select" gone there is nowhere to go back to, so an error is printed and
		// scene T1 stays loaded; the level goes back in at index 0.
		MadLevel.activeConfiguration.levels.Remove (select);
		try {
			level.LoadLevelSelectScreen ();
		} finally {
			MadLevel.activeConfiguration.levels.Insert (0, select);
		}
		Assert.Contains ("Error: Cannot found level to get back to", Printed ());
		Assert.Equal ("T1", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("", "exit", "LeadBolt")]
	[InlineData ("", "rateUrl", "AdMob")]
	[InlineData ("Level 1", "ratebutton", "Chartboost: showing")]
	[InlineData ("Level 1", "nextlevel", "LeadBolt")]
	public void UnityAdsFirstWhenReady (string name, string button, string fallback)
	{
		// An empty name means the test starts from the main menu.
		if (name == "")
			MainMenu ();
		else
			Level (name);
		Printed ();
		Advertisement.ready = true;
		Click (button);
		string printed = Printed ();
		Assert.Contains ("Unity Ads: showing an ad", printed);
		// When Unity Ads is ready, the fallback provider for that button must not be used.
		Assert.DoesNotContain (fallback, printed);
	}

	[Fact]
	public void SteeringStaysOffMobile ()
	{
		Level ("Level 1");
		CarControllerV2 car = Find<CarControllerV2> ();
		// With mobileController off, pressing ChangeCont must keep the steering wheel and leave
		// the accelerometer off.
		car.mobileController = false;
		Click ("ChangeCont");
		Assert.False (car.useAccelerometerForSteer);
		Assert.True (car.steeringWheelControl);
	}
}
