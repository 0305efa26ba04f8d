using UnityEngine;
using UnityEngine.UI;

public class level_selection : MonoBehaviour{
	public GameObject own_cat;					//level category
	public GameObject mode_selection_bg;		//mode selection category
	public GameObject not_enough;				//not enough money window
	public GameObject inap_bg;					//inap category
	public GameObject loadinCricle;				//loading circle
	public static AsyncOperation operation;		//level loading operation
	
	//locked and unlocked game objects
	public GameObject locked_l_2;	
	public GameObject locked_l_3;
	public GameObject locked_l_4;
	
	//tap to purchase text game objects
	public GameObject tap_l_2;
	public GameObject tap_l_3;
	public GameObject tap_l_4;
	
	//start playing button game obects
	public GameObject play_l_2;
	public GameObject play_l_3;
	public GameObject play_l_4;

	public GameObject purchaseEffect;			//feeback effect on purchase
	public Text cash;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//on back button tap
		if(Input.GetKeyDown(KeyCode.Escape)){
			back();
		}
	}
	
	//on becomin active
	void OnEnable(){
		own_cat.SetActive (true);
		either_level_locked_or_not ();
		close_inap ();
		cash.text = "" + PlayerPrefs.GetInt ("Cash", 0);
	}
	
	//back button click action
	public void back(){
		own_cat.SetActive (false);
		this.gameObject.SetActive (false);
		mode_selection_bg.SetActive (true);
	}
	
	//function that determines which level is locked and which one is not
	void either_level_locked_or_not(){
		//level 2 check
		if (PlayerPrefs.GetInt ("Level_2_status", 0) == 0) {
			locked_l_2.SetActive (true);
			play_l_2.SetActive (false);
			tap_l_2.SetActive (false);
		} else {
			locked_l_2.SetActive (false);
			play_l_2.SetActive (true);
			tap_l_2.SetActive (true);
		}
		
		//level 3 check
		if (PlayerPrefs.GetInt ("Level_3_status", 0) == 0) {
			locked_l_3.SetActive (true);
			play_l_3.SetActive (false);
			tap_l_3.SetActive (false);
		} else {
			locked_l_3.SetActive (false);
			play_l_3.SetActive (true);
			tap_l_3.SetActive (true);
		}
		
		//level 4 check
		if (PlayerPrefs.GetInt ("Level_4_status", 0) == 0) {
			locked_l_4.SetActive (true);
			play_l_4.SetActive (false);
			tap_l_4.SetActive (false);
		} else {
			locked_l_4.SetActive (false);
			play_l_4.SetActive (true);
			tap_l_4.SetActive (true);
		}
	}

	//on level one click
	public void load_l_1(){
		loadinCricle.SetActive (true);
		operation = Application.LoadLevelAsync ("Level_1");
	}
	//on level two click
	public void load_l_2(){
		loadinCricle.SetActive (true);
		operation = Application.LoadLevelAsync ("Level_2");
	}
	//on level three click
	public void load_l_3(){
		loadinCricle.SetActive (true);
		operation = Application.LoadLevelAsync ("Level_3");
	}
	//on level four click
	public void load_l_4(){
		loadinCricle.SetActive (true);
		operation = Application.LoadLevelAsync ("Level_4");
	}

	//on purchasing the track1 by tapping 'tap to purchase button'
	public void purchase_track(int num){
		int cash_ = PlayerPrefs.GetInt ("Cash",0);
		if (num == 2) {
			if (cash_ >= 10000) {
				cash_ -= 10000;
				PlayerPrefs.SetInt ("Level_2_status", 1);
				either_level_locked_or_not ();
				GameObject effect = (GameObject)Instantiate (purchaseEffect, new Vector3 (0f, 0f, 0f), Quaternion.identity);
				Destroy (effect, 4f);
			} else {
				not_enough.SetActive (true);
			}
			
		} else if (num == 3) {
			if (cash_ >= 20000) {
				cash_ -= 20000;
				PlayerPrefs.SetInt ("Level_3_status", 1);
				either_level_locked_or_not ();
				GameObject effect = (GameObject)Instantiate (purchaseEffect, new Vector3 (0f, 0f, 0f), Quaternion.identity);
				Destroy (effect, 4f);
			} else {
				not_enough.SetActive (true);
			}
		} else {
			if (cash_ >= 35000) {
				cash_ -= 35000;
				PlayerPrefs.SetInt ("Level_4_status", 1);
				either_level_locked_or_not ();
				GameObject effect = (GameObject)Instantiate (purchaseEffect, new Vector3 (0f, 0f, 0f), Quaternion.identity);
				Destroy (effect, 4f);
			} else {
				not_enough.SetActive (true);
			}
		}
		PlayerPrefs.SetInt ("Cash", cash_);
		cash.text = "" + PlayerPrefs.GetInt ("Cash", 0);
	}
	
	//onlicking insufficent funds dialog button
	public void close_inap(){
		not_enough.SetActive (false);
	}
	
	//move to in app purchase option
	public void move_to_inap(){
		own_cat.SetActive (false);
		this.gameObject.SetActive (false);
		inap_bg.SetActive (true);
		inap_bg.GetComponent<inap_cat> ().enable_inap (this.gameObject);
	}
	
}
