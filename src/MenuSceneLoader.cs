/*
 * Spawns one copy of the menuUI prefab when this object wakes.
 */
using UnityEngine;

public class MenuSceneLoader : MonoBehaviour
{

    public GameObject menuUI;

    private GameObject m_Go;

    private void Awake()
    {

        if (m_Go == null)
        {
            m_Go = Instantiate(menuUI);
        }
    }

}
