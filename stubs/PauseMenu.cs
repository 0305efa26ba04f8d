/*
 * Stand-in for outside code: the pause menu of the engine's standard assets, written from its
 * caller SceneAndURLLoader.SceneLoad. MenuOff hides the menu's object and lets time run again.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	public void MenuOff ()
	{
		gameObject.SetActive (false);
		Time.timeScale = 1f;
	}
}
