using UnityEngine;
using UnityEngine.UI;

public class loading_script : MonoBehaviour {
	public GameObject mode;		//mode selection object
	public GameObject level;	//level object


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//on knlock out game mode click
	public void load_lnock_out(){
		PlayerPrefs.SetInt ("Knock_out", 1);
		PlayerPrefs.SetInt ("Race", 0);
		PlayerPrefs.SetInt ("Laps", 1);
		mode.SetActive (false);
		level.SetActive (true);
	}
	//on race game mode click
	public void load_race(){
		PlayerPrefs.SetInt ("Knock_out", 0);
		PlayerPrefs.SetInt ("Race", 1);
		PlayerPrefs.SetInt ("Laps", 2);
		mode.SetActive (false);
		level.SetActive (true);
	}
	//on first track click
	public void load_l_1(){
		Application.LoadLevel ("Level_1");
	}
	//on second track click
	public void load_l_2(){
		Application.LoadLevel ("Level_2");
	}
	//on third track click
	public void load_l_3(){
		Application.LoadLevel ("Level_3");
	}
	//on forth track click
	public void load_l_4(){
		Application.LoadLevel ("Level_4");
	}
}
