/*
 * Contract for a platform banner client. The caller creates the view at a preset AdPosition or at
 * given screen coordinates, then loads it with an AdRequest, shows or hides it, and finally
 * destroys it. Results come back through events rather than return values: loaded or failed after
 * a load, then opening, closed and leaving-application as the user interacts.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IBannerClient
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

        // Creates a new banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a new banner view and grants the banner the specified position in
        // screen coordinates.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new Ad (with ad parameters).
        void LoadAd(AdRequest request);

        // Show the banner on the screen.
        void ShowBannerView();

        // Hides the banner from the screen.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}
