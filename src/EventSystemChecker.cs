/*
 * After the first frame ends, spawns the eventSystem prefab unless the scene already has an
 * EventSystem.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour
{
    public GameObject eventSystem;


    private IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();
        if (!FindObjectOfType<EventSystem>())
        {
            Instantiate(eventSystem);
        }
    }
}
