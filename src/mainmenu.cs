/*
 * Runs the main menu. At start it hides the exit and rate canvases and warms up Chartboost, Unity
 * Ads, AdMob and the other networks. The buttons lead to scene loads, store pages or quitting.
 * Each ads helper shows Unity Ads when it is ready and otherwise falls back to a second network:
 * Chartboost, LeadBolt or AdMob.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class mainmenu : MonoBehaviour 
{
	public Canvas exitwind;
	public Canvas ratewind;

	public Button playbtn;
	public Button morebtn;
	public Button ratebtn;
	public Button exitbtn;
	AdMobInt adInt=new AdMobInt();

	// Use this for initialization
	void Start () 
	{
		// The level scene sets the time scale to 0 when it pauses or fails and can load this scene
		// without resetting it, so it is reset here.
		Time.timeScale=1;
		exitwind=exitwind.GetComponent<Canvas>();
		ratewind=ratewind.GetComponent<Canvas>();

		playbtn=playbtn.GetComponent<Button>();
		morebtn=morebtn.GetComponent<Button>();
		ratebtn=ratebtn.GetComponent<Button>();
		exitbtn=exitbtn.GetComponent<Button>();

		exitwind.enabled=false;
		ratewind.enabled=false;

		Chartboost.cacheInterstitial(CBLocation.Default);
		Chartboost.cacheMoreApps(CBLocation.Default);
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		// adInt is created with new rather than added to a GameObject, so Unity does not call its
		// Start. The first interstitial request is made here instead.
		adInt.RequestInterstitial ();
		AdNetworkID_Android.LoadAdNetworks ();
		AdNetworkID_Android.loadMainMenu ();

	}


	public void play()
	{
		LeadBoltWrapper.LoadAlert ();
		Application.LoadLevel("MadLevel");
	}

	public void ratewind1()
	{
		Time.timeScale=1;
		ratewind.enabled=true;
	}

	public void rateUrl()
	{
		// Shows an ad before leaving for the store. If Unity Ads is not ready, this uses the AdMob
		// interstitial requested in Start.
		adsWithAdmob ();

		Application.OpenURL("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);

	}

	public void moreUrl()
	{
		LeadBoltWrapper.LoadOfferWall ();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Publisher");
	}

	public void exit()
	{
		// The exit flow goes through the rate window first. Its "no" button (noratepressed) swaps
		// in the exit window, where yespressed quits and Nopressed closes it.
		adsWithLeadBolt ();

		ratewind.enabled=true;
	}
	public void yespressed()
	{
		Application.Quit();
	}
	public void noratepressed()
	{
		ratewind.enabled=false;
		exitwind.enabled=true;
	}
	public void Nopressed()
	{
		exitwind.enabled=false;
	}

	public void back()
	{
		Time.timeScale=1;
	}
	

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{   
			
			// Escape skips the rate window and opens the exit window straight away.
			adsWithLeadBolt ();

			exitwind.enabled=true;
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

	void adsWithLeadBolt()
	{
		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		} 
		else 
		{
			// The LeadBolt fallback saves ad_flag as 0 and ads as 1 before it asks for the
			// interstitial.
			PlayerPrefs.SetInt ("ad_flag", 0);
			PlayerPrefs.SetInt ("ads", 1);
			PlayerPrefs.Save ();
			LeadBoltWrapper.LoadInterstitial ();

		}

	}


	void adsWithAdmob()
	{
		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		}
		else 
		{
			adInt.ShowInterstitial ();
		}
	}

}
