/*
 * Contract for a native ad loader. LoadAd takes an AdRequest, and the outcome arrives as either a
 * failure event or a loaded custom native template.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        // Ad failed to prepare due to an error.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Custom native template ad loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Load an ad.
        void LoadAd(AdRequest request);
    }
}
