namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;
    using UnityEngine;

    /// <summary>
    /// Native express client contains a mirror set of functions as the banner api,
    /// specifically in regards to the AdPosition and AdSize management, but
    /// will push down to a native implementation (iOS, Android), rather than using the Editor
    /// </summary>
    internal interface INativeExpressAdClient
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
        void CreateNativeExpressAdView(
                string adUnitId,
                AdSize adSize,
                AdPosition position);

        // Load Banner AdRequest
        void LoadAd(AdRequest request);

        // Shows Banner
        void ShowNativeExpressAdView();

        // Hides Banner
        void HideNativeExpressAdView();

        // Destroys Banner view
        void DestroyNativeExpressAdView();
    }
}
