// Stand-in for the LeadBolt ad SDK's wrapper: no ads are served here, each call prints the ad
// that it would show.
using UnityEngine;

public static class LeadBoltWrapper
{
	public static void StartSession (string apiKey)
	{
		Debug.Log ("LeadBolt: session started with " + apiKey);
	}

	public static void LoadInterstitial ()
	{
		Debug.Log ("LeadBolt: showing an interstitial");
	}

	public static void LoadAlert ()
	{
		Debug.Log ("LeadBolt: showing an alert");
	}

	public static void LoadOfferWall ()
	{
		Debug.Log ("LeadBolt: showing the offer wall");
	}
}
