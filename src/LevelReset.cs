/*
 * Reloads the currently loaded scene asynchronously when the event system reports a pointer click
 * on this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

// placed on any object in the scene to restart the level when it is clicked
public class LevelReset : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData data)
    {
        Application.LoadLevelAsync(Application.loadedLevelName); // restart level
    }

    private void Update()
    {
    }
}
