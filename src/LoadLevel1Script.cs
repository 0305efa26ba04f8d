/*
 * Button handlers for moving between scenes. Each one first restores Time.timeScale to 1, because
 * the refill pause in GasControllor sets it to 0 and that value carries into the next scene. It
 * then loads a scene by a name that must match a scene in the build, and outside the editor hides
 * ads through AdsManager.
 */
using UnityEngine;

public class LoadLevel1Script : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	  
	}

	/// <summary>
	/// Hides only the large native ad here.
	/// </summary>
	public void BacktoMainMenu() //BtnClick
	{        
		Time.timeScale = 1.0f;
		Application.LoadLevel("mainmenu1");
        // AdsManager.Instance is touched only outside the editor; in the editor these calls are
        // skipped.
        if (!Application.isEditor)
       {
        AdsManager.Instance.HideLargeNative();
		
       }
	}
	/// <summary>
	/// Hides only the banner here.
	/// </summary>
	public void StoreScene() //BtnClick
	{
		
		Time.timeScale = 1.0f;
		Application.LoadLevel("Store");
		if (!Application.isEditor)
        {
        AdsManager.Instance.hideBanner();
		
       }
	}
	public void levelsScene() //BtnClick
	{   
		Time.timeScale = 1.0f;
		Application.LoadLevel("LevelsScene");
		if (!Application.isEditor)
       {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideLargeNative();
       }
	}
	
	public void GameScene() //BtnClick
	{   
		Time.timeScale = 1.0f;
		Application.LoadLevel("Scenes");
		if (!Application.isEditor)
       {
      
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideLargeNative();
       }
	}
	public void GameScene1() //BtnClick
	{
		Time.timeScale = 1.0f;
		Application.LoadLevel("Scenes 1");
		if (!Application.isEditor)
       {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideLargeNative();
       }
	}
	public void GameScene2() //BtnClick
	{
		Time.timeScale = 1.0f;
		Application.LoadLevel("Scenes 2");
		if (!Application.isEditor)
       {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideLargeNative();
       }
	}
	public void GameScene3() //BtnClick
	{
		
		Time.timeScale = 1.0f;
		Application.LoadLevel("Scenes 3");
		if (!Application.isEditor)
       {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideLargeNative();
       }
	}
	public void GameScene4() //BtnClick
	{
		
		Time.timeScale = 1.0f;
		Application.LoadLevel("Scenes 4");
		if (!Application.isEditor)
       {
        AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideLargeNative();
      
       }
	}
	
	/// <summary>
	/// Goes to the "LoadingScene" scene rather than a level, and hides the interstitial instead of
	/// the large native ad.
	/// </summary>
	public void GameScene5() //BtnClick
	{
		
		Time.timeScale = 1.0f;
		Application.LoadLevel("LoadingScene");
		if (!Application.isEditor)
       {
		   AdsManager.Instance.hideBanner();
        AdsManager.Instance.HideAdmobInterstitial();
        
       }
	}
}
