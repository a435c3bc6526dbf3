namespace GoogleMobileAds.Common
{
    /// <summary>
    /// interface for a C# callback to listen to application events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is loaded and ready to be displayed.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad fails to load.
        /// </summary>
        /// <param name="message">The error code that occured.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad is about to close.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the user is about to return to the application after clicking on an ad.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when the ad click caused the user to leave the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
