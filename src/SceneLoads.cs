/*
 * Loads the main menu, store, level-select and numbered game or loading scenes from UI buttons,
 * and returns to the main menu while Escape is held. Every path first sets Time.timeScale back to
 * 1, because the time scale is global and survives a scene load. Without that, a game paused at
 * scale 0 would open the next scene frozen.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneLoads : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKey is true on every frame the key is held, so the load is requested on each of those
		// frames.
		if(Input.GetKey (KeyCode.Escape))
		{
			Time.timeScale = 1;
			Application.LoadLevel("mainmenu1");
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
	
	
	public void GameScene6()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScene 1");
	}
	
	
	public void GameScene7()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScene 2");
	}
	
	
	public void GameScene8()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScene 3");
	}
	
	
	public void GameScene9()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScene 4");
	}
}
