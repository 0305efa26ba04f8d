/*
 * Menu button handlers: SceneLoad switches off the pause menu found among the children before
 * loading a scene by name, and LoadURL opens a web address.
 */
using UnityEngine;

public class SceneAndURLLoader : MonoBehaviour
{
    PauseMenu m_PauseMenu;
    private void Awake()
    {
        // look for the pause menu in the children of the current prefab
        m_PauseMenu = GetComponentInChildren<PauseMenu>();
    }


    // method for loading a scene - subscribed to the on screen menu buttons
    public void SceneLoad(string sceneName)
    {
        // Requires a PauseMenu child, otherwise m_PauseMenu is null here.
        m_PauseMenu.MenuOff();
        Application.LoadLevel(sceneName);
    }

    //method for loading a web URL - subscribed to the on screen menu buttons
    public void LoadURL(string url)
    {
        Application.OpenURL(url);
    }
}
