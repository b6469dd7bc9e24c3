namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;
    using UnityEngine;

    /// <summary>
    /// BannerInterface that contains all the Banner methods to be implemented per platform.
    /// </summary>
    internal interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad request failed to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad is closed due to an intent that started another app from ad view.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create Banner view
        void CreateBannerView(
                string adUnitId,
                AdSize adSize,
                AdPosition position);

        // Load Banner AdRequest
        void LoadAd(AdRequest request);

        // Shows Banner
        void ShowBannerView();

        // Hides Banner
        void HideBannerView();

        // Destroys Banner view
        void DestroyBannerView();
    }
}
