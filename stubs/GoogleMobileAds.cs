/*
 * Stand-in for outside code: the mobile ad network's types and a platform client, written from
 * the client interfaces in src/GoogleMobileAds/Common and from AdsManager, their one caller. No ad
 * is fetched or drawn. The client only keeps state a test can read (created, loaded, shown,
 * hidden) and raises its events at once: OnAdLoaded after LoadAd on a created view,
 * OnAdFailedToLoad when nothing was created, OnAdOpening on show and OnAdClosed when a shown ad
 * is hidden or destroyed.
 */
using System;

namespace GoogleMobileAds.Api
{
	// An ad's size in density-independent pixels.
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize (320, 50);

		public AdSize (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
	}

	// The parameters of an ad load; the stand-in needs none.
	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	// One client for every ad kind; use one instance per ad.
	public class AdClient : IBannerClient, IInterstitialClient, INativeExpressAdClient
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable 67 // nothing is clicked here
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67

		// The view or ad exists (made and not destroyed since).
		public bool Created { get; private set; }
		// An ad has arrived; an interstitial's is used up by showing it.
		public bool Loaded { get; private set; }
		// On screen now.
		public bool Shown { get; private set; }
		// Taken off the screen by a hide and not shown since.
		public bool Hidden { get; private set; }

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) { Create (); }
		public void CreateBannerView (string adUnitId, AdSize adSize, int x, int y) { Create (); }
		public void CreateInterstitialAd (string adUnitId) { Create (); }
		public void CreateNativeExpressAdView (string adUnitId, AdSize adSize, AdPosition position) { Create (); }
		public void CreateNativeExpressAdView (string adUnitId, AdSize adSize, int x, int y) { Create (); }

		public void LoadAd (AdRequest request)
		{
			if (!Created) {
				if (OnAdFailedToLoad != null)
					OnAdFailedToLoad (this, new AdFailedToLoadEventArgs { Message = "No ad was created to load into." });
				return;
			}
			Loaded = true;
			if (OnAdLoaded != null)
				OnAdLoaded (this, EventArgs.Empty);
		}

		public bool IsLoaded () { return Loaded; }

		public void ShowBannerView () { Show (); }
		public void HideBannerView () { Hide (); }
		public void DestroyBannerView () { Destroy (); }

		public void ShowNativeExpressAdView () { Show (); }
		public void HideNativeExpressAdView () { Hide (); }
		public void DestroyNativeExpressAdView () { Destroy (); }

		// An interstitial shows only when loaded, and its ad is then used up.
		public void ShowInterstitial ()
		{
			if (!Loaded)
				return;
			Show ();
			Loaded = false;
		}

		public void DestroyInterstitial () { Destroy (); }

		void Create ()
		{
			Destroy ();
			Created = true;
		}

		void Show ()
		{
			if (!Created)
				return;
			Shown = true;
			Hidden = false;
			if (OnAdOpening != null)
				OnAdOpening (this, EventArgs.Empty);
		}

		void Hide ()
		{
			bool wasShown = Shown;
			Shown = false;
			Hidden = Created;
			if (wasShown && OnAdClosed != null)
				OnAdClosed (this, EventArgs.Empty);
		}

		void Destroy ()
		{
			Hide ();
			Created = Loaded = Hidden = false;
		}
	}
}
