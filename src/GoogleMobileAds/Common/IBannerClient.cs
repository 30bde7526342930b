namespace GoogleMobileAds.Common
{
    using System;
    using Api;

    /// <summary>
    /// CreateBannerView sets the ad unit, size and position that LoadAd, Show and Hide act on.
    /// LoadAd returns nothing, so its outcome arrives through OnAdLoaded or OnAdFailedToLoad.
    /// </summary>
    internal interface IBannerClient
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

        // Creates a BannerView and assigns the ad unit id.
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Sends a request to load an ad into the BannerView.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen.
        void ShowBannerView();

        // Hides the BannerView on the screen.
        void HideBannerView();

        // Destroys the BannerView.
        void DestroyBannerView();
    }
}
