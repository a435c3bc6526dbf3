using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Banner Ad client interface.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create a banner view.
        /// </summary>
        /// <param name="adUnitId">Ad unit Identifier</param>
        /// <param name="adSize">ad size of the banner</param>
        /// <param name="position">position of the banner on screen</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Applies the AdParams to the banner view that has been cached after constructin.
        /// If the banner is already open this should load the ad defined in the AdParams object.
        /// If the banner is not currently open then the next time the banner is opened it will
        /// load this ad.
        /// </summary>
        /// <param name="request">Ad request containing targeting and demographic information.</param>        
        void LoadAd(AdRequest request);

        /// <summary>
        /// If the ad is already placed it will show the banner ad.
        /// If a preloaded AdParams hasn't been set, this will do nothing.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide the banner ad.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroy the banner.
        /// </summary>
        void DestroyBannerView();
    }
}
