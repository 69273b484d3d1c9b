// Stand-in for Unity Ads: no ads are served here and the game id is a placeholder, so it is
// never ready unless a test says so.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>
		/// Set only by tests, to take the Unity Ads branch of the ad routing.
		/// </summary>
		public static bool ready;

		public static void Initialize (string appId, bool testMode)
		{
			Debug.Log ("Unity Ads: initialised for " + appId);
		}

		public static bool isReady ()
		{
			return ready;
		}

		public static void Show ()
		{
			Debug.Log ("Unity Ads: showing an ad");
		}
	}
}
