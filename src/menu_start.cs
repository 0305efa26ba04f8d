using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class menu_start : MonoBehaviour {
	public GameObject own_category;			// own category
	public GameObject model_selection_bg;	// level category
	public GameObject quit_bg;				// quit category
	public GameObject bike_parent;			// model
	public GameObject bike;					//biker parent object
	public GameObject settings_pile;		//settings pile object
	public GameObject sound_btn;			//sound button
	public GameObject music_btn;			//music button
	public GameObject music_obj;			//music object
	public GameObject bikeSounObj;
	public GameObject bannerAds;
	public GameObject namingWin;			// Player naming window for highscore page
	public Sprite[] sound_onoff;			//sound onoff sprites
	public Sprite[] music_onoff;			//musiic onof sprites
	bool settings_open = false;				//is settings panel closed or not
	public static menu_start instance;		//instalce object
	void OnEnable(){
		quit_bg.SetActive (false);
		model_selection_bg.SetActive (false);
		own_category.SetActive (true);
		bike_parent.SetActive (true);
		bike_parent.GetComponent<bike_at_menu> ().enabled = true;
		//checking sound and music on off and correspondingly settign sprite
		if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
			sound_btn.GetComponent<Image> ().sprite = sound_onoff [0];
		} else {
			sound_btn.GetComponent<Image> ().sprite = sound_onoff [1];
		}

		if (PlayerPrefs.GetInt ("Music", 0) == 0) {
			music_btn.GetComponent<Image> ().sprite = music_onoff [0];
		} else {
			music_btn.GetComponent<Image> ().sprite = music_onoff [1];
		}

		//if settings pile is allready open then toggling means closing settings pile completely, so toggling before closing it
		if (settings_open == true)
			settings_pile_func ();
	}
	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;	// Disable Sleep Mode for this app
		
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//on play button click
	public void play(){

		//showing level category
		own_category.SetActive (false);
		this.gameObject.SetActive (false);
		//enable model_selection category
		model_selection_bg.SetActive (true);
		bikeSounObj.GetComponent<AudioSource> ().Stop ();


	}
	//on sound onoff button click
	public void sound_on_off(){
		if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
			PlayerPrefs.SetInt ("Sound", 1);
			sound_btn.GetComponent<Image> ().sprite = sound_onoff [1];
			bikeSounObj.GetComponent<AudioSource> ().Stop ();
		} else {
			PlayerPrefs.SetInt ("Sound", 0);
			sound_btn.GetComponent<Image> ().sprite = sound_onoff [0];
			bikeSounObj.GetComponent<AudioSource> ().Play ();
		}
	}
	//on music onoff button click
	public void music_on_off(){
		if (PlayerPrefs.GetInt ("Music", 0) == 0) {
			PlayerPrefs.SetInt ("Music", 1);
			music_btn.GetComponent<Image> ().sprite = music_onoff [1];
			music_obj.GetComponent<AudioSource> ().Stop ();
		} else {
			PlayerPrefs.SetInt ("Music", 0);
			music_btn.GetComponent<Image> ().sprite = music_onoff [0];
			music_obj.GetComponent<AudioSource> ().Play ();
		}
	}
	
	//on settings button click
	public void settings_pile_func(){
		//if settings pile is closed make it open
		if (!settings_open) {
			settings_open = true;
			settings_pile.GetComponent<Animator> ().Play ("settings_pile_open");
		} 
		//else make it close
		else{
			settings_pile.GetComponent<Animator> ().Play ("settings_pile_close");
			CancelInvoke ("settings_closed_completelly");
			Invoke("settings_closed_completelly",3f);
		}
	}
	//synonymus to settings_closed variable but named for times two when on close settings animation is to be played
	void settings_closed_completelly(){
		if (this.gameObject.activeInHierarchy) {
			settings_open = false;
		}
	}
	//on quit button click
	public void quit(){
		own_category.SetActive (false);
		this.gameObject.SetActive (false);
        quit_bg.SetActive (true);
		bike_parent.SetActive (false);
	}
	//on disable of app
	public void OnDisable(){
		bike_parent.GetComponent<bike_at_menu> ().enabled = false;
	}


	//social media
	public void share(){

	}
	
	public void more_rate_us(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bikegame");
	}
	
	public void facebook(){
		Application.OpenURL ("https://www.facebook.com/examplestudio");
	}
	
	public void Youtube(){
		Application.OpenURL ("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
	}
	
	public void Message(){
		bannerAds.SetActive (true);
		Time.timeScale = 0;
	}
	
	public void turboGameLink(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.carracing");
	}
	
	public void sportsBikeLink(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bikeracing");
	}
	
	public void closeBannerAds(){
		bannerAds.SetActive (false);
		Time.timeScale = 1;
	}
	 
}
