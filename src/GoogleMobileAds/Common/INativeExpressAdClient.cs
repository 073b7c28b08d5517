using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines a client for a NativeExpress ad.
    internal interface INativeExpressAdClient
    {
        // Raised when an ad is loaded into the NativeExpressAdView.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the NativeExpressAdView.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView based on the adUnitId, adSize, and position.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad into the NativeExpressAdView.
        void LoadAd(AdRequest request);

        // Displays the NativeExpressAdView on the screen.
        void ShowNativeExpressAdView();

        // Hides the NativeExpressAdView from the screen.
        void HideNativeExpressAdView();

        // Destroys the NativeExpressAdView.
        void DestroyNativeExpressAdView();
    }
}
