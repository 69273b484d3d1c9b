using UnityEngine;

/// <summary>
/// Ad ids of the Android build, and the start of the ad network that mainmenu does not start
/// itself.
/// </summary>
public static class AdNetworkID_Android
{
	public const string AD_MOB_INTERSTITIAL_ID = "YOUR_AD_MOB_INTERSTITIAL_ID";
	public const string LEADBOLT_API_KEY = "YOUR_LEADBOLT_API_KEY";
	public const string PACKAGE_NAME = "com.examplepublisher.modernarmytruckdriver";

	public static void LoadAdNetworks ()
	{
		LeadBoltWrapper.StartSession (LEADBOLT_API_KEY);
	}

	/// <summary>
	/// The main menu's ad: a LeadBolt interstitial.
	/// </summary>
	public static void loadMainMenu ()
	{
		LeadBoltWrapper.LoadInterstitial ();
	}
}
