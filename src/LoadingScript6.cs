/*
 * Splash loader: it hides the banner, shows an interstitial after 1 s, and starts loading the
 * Store scene asynchronously after 6 s. While that load runs, filling grows by 2.5/waitTime1 per
 * second. It also restores VolumeScript.checkSound from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingScript6 : MonoBehaviour {
	public Image filling;      
	public float waitTime1 = 40f;                                                
	private AsyncOperation async;     

	// Use this for initialization
	void Start () {
		if(!Application.isEditor)
		{
			AdsManager.Instance.hideBanner ();
		}

		Invoke ("adsFunc", 1f);
		Invoke("MainMenuFunc",6f);
		VolumeScript.checkSound = PlayerPrefs.GetInt ("checkSound"); 
	}
	void Update () {
		if (async != null && !async.isDone) {
			filling.fillAmount += 2.5f / waitTime1 * Time.deltaTime;
		}
	}
	public void MainMenuFunc()
	{
		async = Application.LoadLevelAsync ("Store"); 
	}
	void adsFunc()
	{
		if(!Application.isEditor)
		{
			AdsManager.Instance.ShowInterstitail ();
		}
	}
}
