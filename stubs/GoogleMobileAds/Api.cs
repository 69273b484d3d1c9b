// Stand-in for the Google Mobile Ads plugin: no ads are served here. Loading readies a blank
// placeholder ad at once, and showing it prints one line and raises the ad's events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    // Named only by the banner client interface.
    public class AdSize
    {
    }

    public class AdRequest
    {
        internal List<string> targeting = new List<string>();

        public class Builder
        {
            AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                return Add("test device " + deviceId);
            }

            public Builder AddKeyword(string keyword)
            {
                return Add("keyword " + keyword);
            }

            public Builder SetGender(Gender gender)
            {
                return Add("gender " + gender);
            }

            public Builder SetBirthday(DateTime birthday)
            {
                return Add("birthday " + birthday.ToString("yyyy-MM-dd"));
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                return Add("child-directed " + tagForChildDirectedTreatment);
            }

            public Builder AddExtra(string key, string value)
            {
                return Add("extra " + key + "=" + value);
            }

            public AdRequest Build()
            {
                return request;
            }

            Builder Add(string value)
            {
                request.targeting.Add(value);
                return this;
            }
        }
    }

    public class InterstitialAd
    {
        string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public event EventHandler<EventArgs> AdLoaded;
        /// <summary>
        /// This stub never raises AdFailedToLoad or AdLeftApplication. The plugin raises
        /// AdFailedToLoad when a load fails. AdLoaded here fires inside LoadAd, before it returns,
        /// whereas the plugin raises it later.
        /// </summary>
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public void LoadAd(AdRequest request)
        {
            Debug.Log("AdMob: interstitial " + adUnitId + " loaded for " + string.Join(", ", request.targeting));
            loaded = true;
            AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // Uses the ad up: the next show needs another LoadAd.
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            AdOpened?.Invoke(this, EventArgs.Empty);
            Debug.Log("AdMob: showing interstitial " + adUnitId);
            AdClosing?.Invoke(this, EventArgs.Empty);
            AdClosed?.Invoke(this, EventArgs.Empty);
        }

        // Releases the ad: it can no longer be shown.
        public void Destroy()
        {
            loaded = false;
        }
    }
}
