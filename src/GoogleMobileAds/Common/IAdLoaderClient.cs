namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;
    using UnityEngine;

    /// <summary>
    /// AdLoaderInterface that contains all the AdLoader methods to be implemented per platform.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Raised when a native ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a native custom template ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads AdRequest
        void LoadAd(AdRequest request);
    }
}
