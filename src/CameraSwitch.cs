/*
 * Cycles through a set of objects so that exactly one is active, and shows the active object's
 * name in a text label.
 */
using UnityEngine;
using UnityEngine.UI;


public class CameraSwitch : MonoBehaviour
{

    public GameObject[] objects; // the game objects to select between
    public Text text;

    private int m_CurrentActiveObject;

    private void OnEnable()
    {
        text.text = objects[m_CurrentActiveObject].name;
    }

    // cycle through the objects array and activating one and deactivating the rest
    // also display the game object name in the UI
    public void NextCamera()
    {
        // Wraps to index 0 after the last object, so with 3 objects index 2 goes to 0; objects
        // must be non-empty.
        int nextactiveobject = m_CurrentActiveObject + 1 >= objects.Length ? 0 : m_CurrentActiveObject + 1;

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == nextactiveobject);
        }
        m_CurrentActiveObject = nextactiveobject;
        text.text = objects[m_CurrentActiveObject].name;
    }
}
