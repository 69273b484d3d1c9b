using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// Holds one AdMob interstitial. Each RequestInterstitial call replaces it with a fresh instance
/// and starts loading that one.
/// </summary>
public class AdMobInt : MonoBehaviour
{

	public InterstitialAd interstitial;
	 

	// Use this for initialization
	void Start ()
	{
		RequestInterstitial ();

	 
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}


	public void RequestInterstitial ()
	{
		// A new InterstitialAd is built for every request, so the handlers below are attached only
		// to this instance. The previous one is destroyed first.
		if (interstitial != null) {
			interstitial.Destroy ();
		}
		interstitial = new InterstitialAd (AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID);

		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitial.AdOpened += HandleInterstitialOpened;
		// Called when the ad is closing.
		interstitial.AdClosing += HandleInterstitialClosing;
		// Called when the ad is closed.
		interstitial.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		// Load an interstitial ad
		interstitial.LoadAd (createAdRequest ());

	}



	// Returns an ad request with custom ad targeting.
	public AdRequest createAdRequest ()
	{
		// Every load sends these test-device entries and targeting values.
		return new AdRequest.Builder ()
			.AddTestDevice ("SIMULATOR")
			.AddTestDevice ("0123456789ABCDEF0123456789ABCDEF")
			.AddKeyword ("desert") 
			.SetGender (Gender.Male) 
			.SetBirthday (new DateTime (1985, 1, 1))
			.TagForChildDirectedTreatment (false)
			.AddExtra ("color_bg", "9B30FF")
			.Build ();
	}


 
	public void ShowInterstitial ()
	{

		// Showing is attempted only after loading has finished. Otherwise the call just logs and
		// returns.
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		} else {
			print ("Interstitial is not ready yet.");
		}
	}





	#region Interstitial callback handlers

	/// <summary>
	/// These handlers only log. Nothing changes state on load, failure, open or close.
	/// </summary>
	void HandleInterstitialLoaded (object sender, EventArgs args)
	{
		print ("HandleInterstitialLoaded event received.");
	}

	void HandleInterstitialFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		print ("HandleInterstitialFailedToLoad event received with message: "
			  + args.Message);
	}

	void HandleInterstitialOpened (object sender, EventArgs args)
	{
		print ("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing (object sender, EventArgs args)
	{
		print ("HandleInterstitialClosing event received");
	}

	void HandleInterstitialClosed (object sender, EventArgs args)
	{
		print ("HandleInterstitialClosed event received");
	}

	void HandleInterstitialLeftApplication (object sender, EventArgs args)
	{
		print ("HandleInterstitialLeftApplication event received");
	}

	#endregion

}
