/*
 * Contract for a Native Express ad view with the same shape as the banner client. The view is
 * created either at a preset AdPosition or at given screen coordinates with an AdSize, then loaded
 * with an AdRequest. It can be shown and hidden any number of times before it is destroyed. Load
 * success or failure and the user's opening, closing or leaving the app are all reported through
 * the events rather than return values.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface INativeExpressAdClient
    {
        // Ad event fired when an ad has been received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Ad event fired when an ad fails to be received.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Ad event fired when the ad is displayed in a full screen view.
        event EventHandler<EventArgs> OnAdOpening;

        // Ad event fired when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Ad event fired when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a new Native Express Ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a new Native Express Ad view and grants it the specified position in
        // screen coordinates.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new Ad (with ad parameters).
        void LoadAd(AdRequest request);

        // Show the Native Express Ad view on the screen.
        void ShowNativeExpressAdView();

        // Hides the Native Express Ad view from the screen.
        void HideNativeExpressAdView();

        // Destroy the Native Express Ad view.
        void DestroyNativeExpressAdView();
    }
}
