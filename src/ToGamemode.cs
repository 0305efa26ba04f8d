/*
 * Start switches from the menu panels to the game-mode panels when the static once flag is set,
 * then clears the flag. Only the next scene load after setting it opens game modes.
 */
using UnityEngine;

public class ToGameMode : MonoBehaviour {

	public GameObject menuBg;
	public GameObject menuUI;
	public GameObject menuObjs;

	public GameObject gameModeBg;
	public GameObject gameModeUI;
	public GameObject gameModeObjs;

	public static bool once;

	// Use this for initialization
	void Start () 
	{
		if (once == true)
		{
			gotoGameModes ();
			once = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void gotoGameModes ()
	{
		menuBg.SetActive (false);
		menuUI.SetActive (false);
		menuObjs.SetActive (false);

		gameModeBg.SetActive (true);
		gameModeUI.SetActive (true);
		gameModeObjs.SetActive (true);
	}
}
