/*
 * On application quit, writes MissionConrol.level2 to PlayerPrefs under the key "cards"; SaveData
 * can also be called directly.
 */
using UnityEngine;

public class SavingGameScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnApplicationPause(bool pauseStatus)
	{
			
	}

	void OnApplicationQuit()
	{
		SaveData ();
	}


	public void SaveData()
	{

		PlayerPrefs.SetInt ("cards", MissionConrol.level2);

	}
}
