using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    using System;

    /// <summary>
    /// LoadAd returns nothing, so each load outcome arrives through one of the two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Occurs when the native ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a custom native ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Sends a request to load an ad.
        void LoadAd(AdRequest request);
    }
}
