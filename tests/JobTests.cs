/*
 * These tests drive the game through the helpers in GameTest: menu and level loads, button clicks,
 * Escape and collisions. They assert on lines printed by the ad stubs, canvas flags,
 * Time.timeScale, PlayerPrefs and the loaded scene's name. Engine state, the time scale,
 * PlayerPrefs and Engine.quit are static and outlive a test. So a test that depends on one of
 * these values sets it first, often to a value that proves the code under test changed it.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, numbered as in the jobs list.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void MainMenuOpens ()
	{
		// The time scale survives a load. Starting at 0 shows that opening the menu itself puts it
		// back to 1.
		Time.timeScale = 0;
		mainmenu menu = MainMenu ();
		string printed = Printed ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (menu.exitwind.enabled || menu.ratewind.enabled);
		Assert.Contains ("Chartboost: interstitial cached at Default", printed);
		Assert.Contains ("Chartboost: more apps cached at Default", printed);
		Assert.Contains ("Unity Ads: initialised", printed);
		Assert.Contains ("HandleInterstitialLoaded event received.", printed);
		Assert.Contains ("LeadBolt: session started", printed);
		Assert.Contains ("LeadBolt: showing an interstitial", printed);
	}

	[Fact]
	public void MainMenuDialogs ()
	{
		mainmenu menu = MainMenu ();
		Printed ();
		Click ("exit");
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.True (menu.ratewind.enabled);
		Click ("noratepressed");
		Assert.False (menu.ratewind.enabled);
		Assert.True (menu.exitwind.enabled);
		Click ("Nopressed");
		Assert.False (menu.exitwind.enabled);
		Escape ();
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.True (menu.exitwind.enabled);
		// quit is cleared first so that the assert proves this click set it, not an earlier test.
		Engine.quit = false;
		Click ("yespressed");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MainMenuLinks ()
	{
		MainMenu ();
		Printed ();
		Click ("rateUrl");
		string printed = Printed ();
		Assert.Contains ("AdMob: showing interstitial", printed);
		Assert.Contains ("OpenURL: market://details?id=" + AdNetworkID_Android.PACKAGE_NAME, printed);
		Click ("moreUrl");
		printed = Printed ();
		Assert.Contains ("LeadBolt: showing the offer wall", printed);
		Assert.Contains ("OpenURL: https://play.google.com/store/apps/developer?id=", printed);
		Click ("play");
		Assert.Contains ("LeadBolt: showing an alert", Printed ());
		Assert.Equal ("MadLevel", Application.loadedLevelName);
	}

	[Fact]
	public void AdMobInterstitial ()
	{
		AdMobInt ad = new AdMobInt ();
		ad.RequestInterstitial ();
		Assert.Contains ("keyword desert, gender Male", Printed ());
		Assert.True (ad.interstitial.IsLoaded ());
		ad.ShowInterstitial ();
		string printed = Printed ();
		Assert.Contains ("HandleInterstitialOpened event received", printed);
		Assert.Contains ("HandleInterstitialClosed event received", printed);
		// The stub's Show clears the loaded flag, so a second show without a new LoadAd finds
		// nothing to show.
		ad.ShowInterstitial ();
		Assert.Contains ("Interstitial is not ready yet.", Printed ());
	}

	[Fact]
	public void LevelSelect ()
	{
		MainMenu ();
		Click ("play");
		// The flag is set to 1 so that the assert after Escape proves Escape reset it.
		PlayerPrefs.SetInt ("ad_flag", 1);
		Printed ();
		Escape ();
		Assert.Equal (0, PlayerPrefs.GetInt ("ad_flag"));
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		// Level 5's scene and arguments come from levels.txt, which MadLevelConfiguration.Load
		// reads.
		Level ("Level 5");
		Assert.Equal ("T3", Application.loadedLevelName);
		Assert.Equal ("P5", MadLevel.arguments);
	}

	[Fact]
	public void LevelOpens ()
	{
		Time.timeScale = 0;
		park level = Level ("Level 3");
		Assert.Contains ("Chartboost: interstitial cached at Default", Printed ());
		Assert.Equal (1, Time.timeScale);
		Assert.False (level.success.enabled || level.failedwind.enabled || level.exitcanvas.enabled || level.ratecanvas.enabled);
		Assert.Equal (level.carposition [0].position, level.PlayerCar.position);
		Assert.Equal (-30, level.PlayerCar.eulerAngles.y);
	}

	[Fact]
	public void Countdown ()
	{
		park level = Level ("Level 1");
		Assert.Equal ("99", level.Txttime.text);
		// Ninety-nine seconds is about 4950 frames of 0.02, enough to run out the timer that
		// starts at "99".
		Scenes.Run (99);
		Assert.True (level.failedwind.enabled);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void Obstacles ()
	{
		park level = Level ("Level 4");
		destroyObjt obstacle = Find<destroyObjt> ();
		Hit (level);
		Assert.Equal ("0", level.txtscr.text);
		Assert.False (obstacle.gameObject.activeSelf);
		Assert.True (level.failedwind.enabled);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void Parking ()
	{
		park level = Level ("Level 1");
		// The trigger is sent directly rather than through a frame, so its effects are visible
		// before any Run.
		level.gameObject.SendMessage ("OnTriggerEnter", new GameObject ("spot") { layer = 8 }.AddComponent<Collider> ());
		Assert.False (level.timestop.activeSelf);
		Assert.True (level.completed);
		// The success canvas waits on scaled time. It is still hidden after 0.9 seconds of frames
		// and shown after 0.2 more.
		Scenes.Run (0.9f);
		Assert.False (level.success.enabled);
		Scenes.Run (0.2f);
		Assert.True (level.success.enabled);
		// This is longer than the 99-second countdown. It shows that a completed level does not
		// fail on time.
		Scenes.Run (100);
		Assert.False (level.failedwind.enabled);
		level.gameObject.SendMessage ("OnTriggerEnter", new GameObject ("hazard") { layer = 12 }.AddComponent<Collider> ());
		Assert.True (level.failedwind.enabled);
		// The canvas is hidden again so that the next assert proves the collision path on its own.
		level.failedwind.enabled = false;
		level.gameObject.SendMessage ("OnCollisionEnter", new Collision (new GameObject ("hazard") { layer = 12 }));
		Assert.True (level.failedwind.enabled);
	}

	[Fact]
	public void NextLevel ()
	{
		Level ("Level 2");
		Click ("nextlevel");
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.Equal (1, PlayerPrefs.GetInt ("level_Level 2_completed"));
		Assert.Equal ("MadLevel", Application.loadedLevelName);
	}

	[Fact]
	public void Restart ()
	{
		park level = Level ("Level 1");
		Click ("restartgame");
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.Equal ("T1", Application.loadedLevelName);
		// Restarting rebuilds the scene with new objects, so a different park instance is found.
		Assert.NotSame (level, Find<park> ());
	}

	[Fact]
	public void LevelPauseMenu ()
	{
		park level = Level ("Level 1");
		Escape ();
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.True (level.ratecanvas.enabled);
		// With a time scale of 0, frames still run Update, but coroutine waits never elapse.
		Assert.Equal (0, Time.timeScale);
		Click ("ratebutton");
		string printed = Printed ();
		Assert.Contains ("Chartboost: showing interstitial at Default", printed);
		Assert.Contains ("OpenURL: https://play.google.com/store/apps/details?id=" + AdNetworkID_Android.PACKAGE_NAME, printed);
		Click ("Noratepressed");
		Assert.True (level.exitcanvas.enabled);
		Click ("backtomain");
		Assert.Equal (1, Time.timeScale);
		Assert.False (level.exitcanvas.enabled);
		Click ("exitpressed");
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		// Level starts again from the main menu, so the second half has a fresh level.
		Level ("Level 1");
		Click ("back");
		Assert.Contains ("LeadBolt: showing an interstitial", Printed ());
		Assert.Equal ("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BackToLevelSelect ()
	{
		Level ("Level 6").LoadLevelSelectScreen ();
		Assert.Equal ("MadLevel", Application.loadedLevelName);
		Assert.Equal ("Level Select", MadLevel.currentLevelName);
	}

	[Fact]
	public void SteeringControl ()
	{
		Level ("Level 1");
		CarControllerV2 car = Find<CarControllerV2> ();
		// Click finds the behaviour with a public ChangeCont method. Two clicks toggle the
		// accelerometer setting on and back off.
		Click ("ChangeCont");
		Assert.True (car.useAccelerometerForSteer);
		Assert.False (car.steeringWheelControl);
		Click ("ChangeCont");
		Assert.False (car.useAccelerometerForSteer);
	}
}
