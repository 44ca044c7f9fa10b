using System;

namespace GoogleMobileAds.Common
{
    using Api;

    /// <summary>
    /// Client for Google Mobile ads.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// Called when an ad is received and loaded successfully.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// Called when an ad request fails.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        /// <summary>
        /// Called just before an overlay after a banner's visual representation is presented
        /// and covers the screen.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;
        /// <summary>
        /// Called just before the visual representation for the banner is dismised and the
        /// app returns to the foreground.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;
        /// <summary>
        /// Called just before another app is started.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates a banner view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the ad.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
