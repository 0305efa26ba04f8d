/*
 * The game's one ad manager. AdsManager.Instance finds it, or makes it on an object of its own
 * when the scene has none, and Awake keeps it through scene loads and readies a bottom banner, an
 * interstitial and a large native ad. The banner and large native ad are shown and hidden on
 * request. ShowInterstitail and the level complete, level fail, pause and quit ads all show an
 * interstitial, loading a fresh one first when the last was used. HideAdmobInterstitial drops the
 * current interstitial and loads the next. Both rewarded videos, when watched to the end, leave
 * PlayerPrefs "GetReward" at "true", which MissionConrol.Update turns into a refill.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdsManager : MonoBehaviour {

	public IBannerClient banner = new AdClient ();
	public IInterstitialClient interstitial = new AdClient ();
	public INativeExpressAdClient nativeExpress = new AdClient ();

	private const string bannerId = "banner";
	private const string interstitialId = "interstitial";
	private const string nativeExpressId = "large-native";
	private const string rewardedPlacement = "rewardedVideo";

	private bool showInterstitialWhenLoaded;

	public static AdsManager Instance {
		get {
			AdsManager manager = FindObjectOfType<AdsManager> ();
			if (manager == null) {
				manager = new GameObject ("AdsManager").AddComponent<AdsManager> ();
			}
			return manager;
		}
	}

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);

		interstitial.OnAdLoaded += InterstitialLoaded;

		banner.CreateBannerView (bannerId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd (new AdRequest ());
		RequestInterstitial ();
		nativeExpress.CreateNativeExpressAdView (nativeExpressId, new AdSize (320, 300), AdPosition.Center);
		nativeExpress.LoadAd (new AdRequest ());
	}

	public void showBanner ()
	{
		banner.ShowBannerView ();
	}

	public void hideBanner ()
	{
		banner.HideBannerView ();
	}

	public void ShowInterstitail ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
		} else {
			showInterstitialWhenLoaded = true;
			RequestInterstitial ();
		}
	}

	public void HideAdmobInterstitial ()
	{
		showInterstitialWhenLoaded = false;
		RequestInterstitial ();
	}

	public void LevelCompleteAD ()
	{
		ShowInterstitail ();
	}

	public void LevelFailAd ()
	{
		ShowInterstitail ();
	}

	public void PauseAD ()
	{
		ShowInterstitail ();
	}

	public void QuitAD ()
	{
		ShowInterstitail ();
	}

	public void ShowLargeNative ()
	{
		nativeExpress.ShowNativeExpressAdView ();
	}

	public void HideLargeNative ()
	{
		nativeExpress.HideNativeExpressAdView ();
	}

	public void ShowRewardedUnityAdd ()
	{
		ShowOptions options = new ShowOptions ();
		options.resultCallback = RewardedUnityAddResult;
		Advertisement.Show (rewardedPlacement, options);
	}

	public void ShowApLovinRewardedVideo ()
	{
		RewardedVideoNetwork.ShowRewardedVideo (GiveReward);
	}

	// An interstitial is used once: the old one goes and a new one is loaded.
	void RequestInterstitial ()
	{
		interstitial.DestroyInterstitial ();
		interstitial.CreateInterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest ());
	}

	void InterstitialLoaded (object sender, EventArgs args)
	{
		if (showInterstitialWhenLoaded) {
			showInterstitialWhenLoaded = false;
			interstitial.ShowInterstitial ();
		}
	}

	void RewardedUnityAddResult (ShowResult result)
	{
		if (result == ShowResult.Finished)
			GiveReward ();
	}

	void GiveReward ()
	{
		PlayerPrefs.SetString ("GetReward", "true");
		PlayerPrefs.Save ();
	}
}
