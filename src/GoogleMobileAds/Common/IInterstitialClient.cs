/*
 * Contract for a full-screen interstitial client, used in the order create, load, check IsLoaded,
 * show, then destroy. IsLoaded is the only synchronous status. Everything else arrives through
 * events: loaded or failed after LoadAd, opening and closed around the display, and
 * leaving-application when a click opens another app.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IInterstitialClient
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

        // Create a new interstitial object.
        void CreateInterstitialAd(string adUnitId);

        // Loads a new Ad (with ad parameters).
        void LoadAd(AdRequest request);

        // Returns true if an ad is loaded and ready.
        bool IsLoaded();

        // Show the interstitial.
        void ShowInterstitial();

        // Destroy the interstitial.
        void DestroyInterstitial();
    }
}
