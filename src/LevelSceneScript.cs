/*
 * On the level-select screen, restores audio at start when VolumeScript.checkSound is 0. Each
 * frame it hides the lock overlay of every level from 2 to 5 whose MissionConrol flag equals 1.
 * Level 1 has no lock, and nothing here shows a lock again.
 */
using UnityEngine;

public  class LevelSceneScript : MonoBehaviour {
    
	public GameObject levlock2;
	public GameObject levlock3;
	public GameObject levlock4;
	public GameObject levlock5;
	// Use this for initialization
	void Start () {
		MissionConrol.count = PlayerPrefs.GetFloat("count");
		MissionConrol.level2 = PlayerPrefs.GetInt ("level2");
		MissionConrol.level3 = PlayerPrefs.GetInt ("level3");
		MissionConrol.level4 = PlayerPrefs.GetInt ("level4");
		MissionConrol.level5 = PlayerPrefs.GetInt ("level5");
        if (VolumeScript.checkSound == 0)
        {
            AudioListener.volume = 1;
        }
        
	}
	
	// Update is called once per frame
	void Update () {
		if(MissionConrol.level1==1)
		{
			
			
		}
		if(MissionConrol.level2==1)
		{
			levlock2.SetActive(false);
		}
		if(MissionConrol.level3==1)
		{
			levlock3.SetActive(false);
			
		}
		if(MissionConrol.level4==1)
		{
			levlock4.SetActive(false);
		}
		if(MissionConrol.level5==1)
		{
			levlock5.SetActive(false);
		}
	}
}
