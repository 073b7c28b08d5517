using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines a client for a Banner ad.
    internal interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view based on the seed and publisher ID.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad into the banner view.
        void LoadAd(AdRequest request);

        // Displays the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys / closes an banner view.
        void DestroyBannerView();
    }
}
