/*
 * Runs the level-selection screen and shows a banner ad on start outside the editor. Its buttons
 * load the main menu, store, level list or a game scene, each after resetting Time.timeScale to 1
 * so a pause does not carry over. Escape is checked on every frame it is held; it leads to the
 * Store scene and hides the banner, while the StoreScene button shows the banner instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlelectLevelScript : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		if (!Application.isEditor)
		{
			AdsManager.Instance.showBanner();
			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKey (KeyCode.Escape))
		{
			Time.timeScale = 1;
			Application.LoadLevel("Store");
			if (!Application.isEditor)
			{
				AdsManager.Instance.hideBanner();
				
			}
		}
	}

	public void BacktoMainMenu()
	{
		Time.timeScale = 1;
		Application.LoadLevel("mainmenu1");
	}

	public void StoreScene()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Store");
		if (!Application.isEditor)
		{
			AdsManager.Instance.showBanner();
		}
	}

	public void levelsScene()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LevelsScene");
	}

	public void GameScene()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Scenes");
	}
	
	public void GameScene1()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Scenes 1");
	}
	
	public void GameScene2()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Scenes 2");
	}
	
	public void GameScene3()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Scenes 3");
	}
	
	public void GameScene4()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Scenes 4");
	}

	public void GameScene5()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScene");
	}
}
