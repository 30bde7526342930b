using System;

namespace GoogleMobileAds.Common
{
    using Api;

    /// <summary>
    /// Mirrors IBannerClient for native express ads. CreateNativeExpressAdView sets the ad unit,
    /// size and position that the other calls act on. LoadAd returns nothing, so its outcome
    /// arrives through OnAdLoaded or OnAdFailedToLoad.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // Occurs when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs before an ad occupies the whole application screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when an ad was close and the user returned to the application.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the user will be navigated away from the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView and assigns the ad unit id.
        void CreateNativeExpressAdView(
                string adUnitId, AdSize adSize, AdPosition position);

        // Sends a request to load an ad into the NativeExpressAdView.
        void LoadAd(AdRequest request);

        // Shows the NativeExpressAdView on the screen.
        void ShowNativeExpressAdView();

        // Hides the NativeExpressAdView on the screen.
        void HideNativeExpressAdView();

        // Destroys the NativeExpressAdView.
        void DestroyNativeExpressAdView();
    }
}
