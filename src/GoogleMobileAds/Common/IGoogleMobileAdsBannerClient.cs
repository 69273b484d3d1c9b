using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Calls on one banner view, from creation through loading to removal. Show and hide change
    /// visibility only.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner ad.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Displays the banner ad on the screen.
        void ShowBannerView();

        // Hides the banner ad from the screen.
        void HideBannerView();

        // Removes the banner ad.
        void DestroyBannerView();
    }
}
