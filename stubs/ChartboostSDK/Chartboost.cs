// Stand-in for the Chartboost SDK: no ads are served here. A show displays what was cached for
// its location before it, and prints the failure otherwise.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {
    public class CBLocation {
        public static readonly CBLocation Default = new CBLocation("Default");

        string name;

        CBLocation(string name) {
            this.name = name;
        }

        public override string ToString() {
            return name;
        }
    }

    public static class Chartboost {
        static HashSet<CBLocation> interstitials = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) {
            interstitials.Add(location);
            Debug.Log("Chartboost: interstitial cached at " + location);
        }

        public static void cacheMoreApps(CBLocation location) {
            Debug.Log("Chartboost: more apps cached at " + location);
        }

        public static void showInterstitial(CBLocation location) {
            if (interstitials.Contains(location))
                Debug.Log("Chartboost: showing interstitial at " + location);
            else
                Debug.Log("Chartboost: interstitial at " + location + " failed: " + CBImpressionError.NoAdFound);
        }
    }
}
