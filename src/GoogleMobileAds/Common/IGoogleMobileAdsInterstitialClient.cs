using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interstitial ads client interface.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit Identifier</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Load an interstitial ad.
        /// </summary>
        /// <param name="request">Ad request containing targeting and demographic information.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Check if the ad has been loaded.
        /// </summary>
        /// <returns>Indication if the interstitial ad has loaded.</returns>
        bool IsLoaded();

        /// <summary>
        /// Show the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroy the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
