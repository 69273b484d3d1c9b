/*
 * When Escape is pressed, it saves ad_flag as 0, requests a LeadBolt interstitial and loads scene
 * index 0.
 */
using UnityEngine;

public class backBtn : MonoBehaviour
{
	void Start ()
	{
				
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			PlayerPrefs.SetInt ("ad_flag", 0);
			PlayerPrefs.Save ();
			LeadBoltWrapper.LoadInterstitial ();
			Application.LoadLevel (0);

		}
	}
}
