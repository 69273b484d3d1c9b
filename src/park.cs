/*
 * Controls a parking level. At start it resets the time scale, caches ads, hides every canvas and
 * places the player car according to the MadLevel argument. Each frame it handles Escape, fails
 * the level when the score label reaches 0 or the countdown runs out, and shows the remaining
 * time. A layer 8 trigger completes the level, and contact with layer 12 fails it. The button
 * handlers show an ad first, then restart the level, return to the menu or move on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;


public class park : MonoBehaviour
{
	public Transform[] carposition;
	public Transform PlayerCar;
	public Canvas success;
	public bool completed;
	public Text Txttime;
	public Canvas failedwind;
	public destroyObjt destroyVar;
	public Text txtscr;
	/// <summary>
	/// Seconds left, counted down in Update. The label shows the floor, so 37.8 displays as 37.
	/// </summary>
	public float myTimer = 100.0f;
	private float newTimer = 1.0f;
	public GameObject timestop;
	public Canvas exitcanvas;
	public Canvas ratecanvas;


	public void nextlevel ()
	{
		adsWithLeadBolt ();

		StartCoroutine (WaitForAnimation ());
		// completed is already set when the coroutine resumes after its 2 second wait, so
		// WaitForAnimation takes its continue or next-level branch.
		MarkLevelCompleted ();

		Application.LoadLevel("MadLevel");

	}

	public void back()
	{
		adsWithLeadBolt ();

		Application.LoadLevel("mainMenu");
	}

	void MarkLevelCompleted () {
		// Records completion in the MadLevelManager profile under the current level name. Setting
		// completed also stops the countdown in Update.
		MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);

		completed = true;
	}

	IEnumerator WaitForAnimation ()
	{
		
		yield return new WaitForSeconds(2.0f);

		if (completed) {
			// Goes to an extension continuation when one is available, then to the next Level-type
			// entry in the group, and otherwise to level selection.
			if (MadLevelManager.MadLevel.hasExtension && MadLevelManager.MadLevel.CanContinue()) {
				MadLevelManager.MadLevel.Continue();
			} else if (MadLevelManager.MadLevel.HasNextInGroup(MadLevelManager.MadLevel.Type.Level)) {
				MadLevelManager.MadLevel.LoadNextInGroup(MadLevelManager.MadLevel.Type.Level);
			} else {
				LoadLevelSelectScreen ();
			}
		} else {
			LoadLevelSelectScreen ();
		}
	}

	public void LoadLevelSelectScreen () {
		// Prefers a level named MainLevel. Otherwise it takes the lowest-ordered Other-type level
		// in the current group.
		if (MadLevelManager.MadLevel.activeConfiguration.FindLevelByName("MainLevel") != null) {
			MadLevelManager.MadLevel.LoadLevelByName("MainLevel");
		} else {
			// otherwise try to search for a level that is not a type of 'Extension'
			string groupName = MadLevelManager.MadLevel.currentGroupName;
			MadLevelManager.MadLevelConfiguration.Group group = MadLevelManager.MadLevel.activeConfiguration.FindGroupByName(groupName);

			IOrderedEnumerable<MadLevelManager.MadLevelConfiguration.Level> ordered =
				from level in MadLevelManager.MadLevel.activeConfiguration.levels
					where level.groupId == @group.id &&
						level.type == MadLevelManager.MadLevel.Type.Other
					orderby level.order
					select level;
			// FirstOrDefault returns null when the group has no Other-type level, which leads to
			// the error log below.
			MadLevelManager.MadLevelConfiguration.Level levelConfig = ordered.FirstOrDefault ();
			if (levelConfig != null) {
				MadLevelManager.MadLevel.LoadLevelByName (levelConfig.name);
			} else {
				Debug.LogError ("Cannot found level to get back to :-(");
			}
		}
	}



	public void restartgame()
	{
		adsWithLeadBolt ();

		// Maps the argument to a scene: P1 goes to T1, P2 to P4 go to T2, and P5, P6 and every
		// other argument, P7 included, go to T3.
		if (MadLevelManager.MadLevel.arguments == "P1") {
			
			Application.LoadLevel("T1");

		} else if(MadLevelManager.MadLevel.arguments == "P2" || MadLevelManager.MadLevel.arguments == "P3" || MadLevelManager.MadLevel.arguments == "P4")
		{
			
			Application.LoadLevel("T2");

		}
		else if(MadLevelManager.MadLevel.arguments == "P5" || MadLevelManager.MadLevel.arguments == "P6" )
		{
			
			Application.LoadLevel("T3");

		}
		else
		{
			
			Application.LoadLevel("T3");

			}

	}
	// Use this for initialization
	void Start () {

		// The time scale is global and Update freezes it at 0, so a scene loaded from a paused or
		// failed state would otherwise start frozen.
		Time.timeScale=1;
		Chartboost.cacheInterstitial(CBLocation.Default);
		Chartboost.cacheMoreApps(CBLocation.Default);
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);

		destroyVar = FindObjectOfType(typeof(destroyObjt))as destroyObjt ;

		success=success.GetComponent<Canvas>();
		failedwind=failedwind.GetComponent<Canvas>();
		success.enabled =false;
		failedwind.enabled=false;

		exitcanvas=exitcanvas.GetComponent<Canvas>();
		ratecanvas=ratecanvas.GetComponent<Canvas>();
		exitcanvas.enabled=false;
		ratecanvas.enabled=false;

		if (MadLevelManager.MadLevel.arguments == "P2") {
			Debug.Log (MadLevelManager.MadLevel.arguments);

		}
			

		// P3 and P6 start at carposition[0], and P4 and P7 at carposition[1]. Rotate adds yaw to
		// the car's existing rotation instead of setting it. P1, P2 and P5 keep the car where the
		// scene placed it.
		if (MadLevelManager.MadLevel.arguments == "P3") {
			
			PlayerCar.transform.position = carposition [0].transform.position;
			PlayerCar.Rotate (0, -30, 0);
				
		}

		if (MadLevelManager.MadLevel.arguments == "P4") {

			PlayerCar.transform.position = carposition [1].transform.position;
			PlayerCar.Rotate (0, 45, 0);
		}



		if (MadLevelManager.MadLevel.arguments == "P6") {

			PlayerCar.transform.position = carposition [0].transform.position;
			PlayerCar.Rotate (0, -290, 0);
		}

		if (MadLevelManager.MadLevel.arguments == "P7") {

			PlayerCar.transform.position = carposition [1].transform.position;
			PlayerCar.Rotate (0, 110, 0);
		}


	}
	
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape))
		{   
			

			
			// Escape pauses the game and opens the rate canvas. Noratepressed then swaps in the
			// exit canvas, and backtomain resumes play.
			adsWithLeadBolt ();

			ratecanvas.enabled=true;
			Time.timeScale=0;

		}

		// The score is parsed from the label every frame, so int.Parse throws if the text is not a
		// whole number.
		int temp=int.Parse(txtscr.text);
		if(temp <=0)
		{
			Time.timeScale=0;
			failedwind.enabled=true;
		}

		// Uses scaled delta time, so the countdown stops while timeScale is 0, and it stops for good
		// once the level is completed.
		if (!completed) {
			myTimer -= Time.deltaTime ;
		}
		// Failing also freezes time, and scaled delta time is then 0, so the label stays at 1 or 0
		// instead of counting down further.
		if (myTimer <= 1) {
			Time.timeScale=0;
			failedwind.enabled=true;
		}
		Txttime.text = Mathf.FloorToInt (myTimer).ToString();

	}

	IEnumerator successwindow()
	{
		yield return new WaitForSeconds(1.0f);
		// Shows the success canvas one second after the layer 8 trigger. The coroutine is started
		// by name in OnTriggerEnter.
		success.enabled=true;	

	}

	public void ratebutton()
	{
		// Uses the Chartboost fallback, not LeadBolt, before opening the store page.
		adsWithCB ();


		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplepublisher.modernarmytruckdriver");
	}

	public void Noratepressed()
	{
		ratecanvas.enabled=false;
		exitcanvas.enabled=true;
	}

	public void exitpressed()
	{
		adsWithLeadBolt ();

		Application.LoadLevel("mainMenu");
	}

	public void backtomain()
	{
		Time.timeScale=1;
		exitcanvas.enabled=false;
	}


	void OnTriggerEnter (Collider collision)
	{
		


		// Hides timestop and sets completed, which freezes the countdown, before the delayed
		// success window appears.
		if (collision.gameObject.layer == 8) {
			timestop.SetActive (false);
			completed = true;
			StartCoroutine ("successwindow");
		}

		// Layer 12 shows the failure window without setting the time scale to 0, unlike the score
		// and timer failures in Update.
		if (collision.gameObject.layer == 12) {
			failedwind.enabled=true;
		}
	}

	void OnCollisionEnter (Collision collision)
	{
		// Touching a layer 12 collider fails the level the same way the trigger does.
		if (collision.gameObject.layer == 12) {
			failedwind.enabled=true;
		}
	}

	void adsWithCB()
	{
		if (Advertisement.isReady ()) {
			Advertisement.Show ();

		} else {
			Chartboost.showInterstitial (CBLocation.Default);
		}
	}

	/// <summary>
	/// The LeadBolt fallback here runs before nextlevel, back, restartgame and exitpressed. It
	/// saves the same two PlayerPrefs flags as the main menu.
	/// </summary>
	void adsWithLeadBolt()
	{
		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		} 
		else 
		{
			PlayerPrefs.SetInt ("ad_flag", 0);
			PlayerPrefs.SetInt ("ads", 1);
			PlayerPrefs.Save ();
			LeadBoltWrapper.LoadInterstitial ();

		}


	}
}
