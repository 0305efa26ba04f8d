using UnityEngine;
using UnityEngine.UI;

public class model_selection : MonoBehaviour {
	public GameObject own_category;			//own category parent
	public GameObject mode_selection_bg;	//mode selsection category
	public GameObject main_menu_bg;			//main menu category
	public GameObject inap_bg;				//inap category
	public GameObject bike_parent;			//bike parent
	public GameObject bikeSounObj;
	public GameObject lock_panel;			//lock panel
	public GameObject purchase_btn;			//purchase button
	public GameObject play_btn;				//play this model button
	public GameObject inap_dia;				//insufficient fund dialog ox
	
	public Text cash_to_unlock;				//cash to unlock text
	public Text total_cash;					//total cash to display text
	
	public Image acc_filer;					//for preworking the need of accleration of the biker bike
	public Image speed_filer;				//speed tak
	public Image handle_filler;				//handling tak

	public GameObject purchaseEffect;		//purchase effect on sudden success full purchasing
	
	//at the first time setting first bike to be intially unlocked 
	void Awake (){
		PlayerPrefs.SetInt ("Biker_0_unlocked", 1);
	}

	//executed on enable
	void OnEnable(){
		own_category.SetActive (true);

		//if bike is not active then activate it
		if (!bike_parent.activeInHierarchy) {
			bike_parent.SetActive (true);
		}
		bike_parent.GetComponent<bike_at_model_selection> ().enabled = true;

		//refreshing total cash
		total_cash.text = ""+PlayerPrefs.GetInt ("Cash", 0);

		//restting panle visibility
		play_btn.SetActive (true);
		purchase_btn.SetActive (false);
		lock_panel.SetActive (false);
		inap_dia.SetActive (false);

		//to checkl if selected bike is locked or unlocked and vusualizing it accordingly
		float filler_amount = bike_parent.GetComponent<bike_at_model_selection> ().get_filler_amount ();
		acc_filer.fillAmount = filler_amount;
		speed_filer.fillAmount = filler_amount;
		handle_filler.fillAmount = filler_amount;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//on back buttion click
		if(Input.GetKeyDown(KeyCode.Escape)){
			//if inap dialig is open then only close ti on back press but not to press the back button
			if(!inap_dia.activeSelf){
				back ();
			}else{
				inap_dia.SetActive (false);
			}
		}
	}
	
	//next biker button click
	public void next_biker(){
		//ask bike parent to rotate to next bike
		bike_parent.GetComponent<bike_at_model_selection> ().next_biker ();
		//refreshing the variables
		float filler_amount = bike_parent.GetComponent<bike_at_model_selection> ().get_filler_amount ();
		acc_filer.fillAmount = filler_amount;
		speed_filer.fillAmount = filler_amount;
		handle_filler.fillAmount = filler_amount;
		inap_dia.SetActive (false);
		// to checkl if selected bike is locked or unlocked and vusualizing it accordingly
		if (bike_parent.GetComponent<bike_at_model_selection> ().is_biker_locked ()) {
			play_btn.SetActive (false);
			purchase_btn.SetActive (true);
			lock_panel.SetActive (true);
			int temp = bike_parent.GetComponent<bike_at_model_selection> ().cash_to_unlock ();
			cash_to_unlock.text = "" + temp;
		} else {
			play_btn.SetActive (true);
			purchase_btn.SetActive (false);
			lock_panel.SetActive (false);
		}
	}
	
	//previous biker button click
	public void prev_biker(){
		bike_parent.GetComponent<bike_at_model_selection> ().prev_biker ();
		//refreshing the variables
		float filler_amount = bike_parent.GetComponent<bike_at_model_selection> ().get_filler_amount ();
		acc_filer.fillAmount = filler_amount;
		speed_filer.fillAmount = filler_amount;
		handle_filler.fillAmount = filler_amount;
		inap_dia.SetActive (false);
		// to checkl if selected bike is locked or unlocked and vusualizing it accordingly
		if (bike_parent.GetComponent<bike_at_model_selection> ().is_biker_locked ()) {
			play_btn.SetActive (false);
			purchase_btn.SetActive (true);
			lock_panel.SetActive (true);
			int temp = bike_parent.GetComponent<bike_at_model_selection> ().cash_to_unlock ();
			cash_to_unlock.text = "" + temp;
		} else {
			play_btn.SetActive (true);
			purchase_btn.SetActive (false);
			lock_panel.SetActive (false);
		}
	}
	
	//on purcase button click
	public void purchase(){
		int cash_ = PlayerPrefs.GetInt ("Cash",0);
		int cash_to_unlock = bike_parent.GetComponent<bike_at_model_selection> ().cash_to_unlock ();
		//if have enough money
		if (cash_ >= cash_to_unlock) {
			cash_ -= cash_to_unlock;
			//unlock that bike
			bike_parent.GetComponent<bike_at_model_selection> ().unlock_bike ();
			//refreshing variables
			play_btn.SetActive (true);
			purchase_btn.SetActive (false);
			lock_panel.SetActive (false);
			PlayerPrefs.SetInt ("Cash", cash_);
			total_cash.text = "" + PlayerPrefs.GetInt ("Cash", 0);
			//showinfg effect
			GameObject effect = (GameObject)Instantiate(purchaseEffect,bike_parent.transform.localPosition+new Vector3(0f,1f,1f), bike_parent.transform.localRotation);
			Destroy(effect,4f);
		} 
		//dont and tell not enough bank balance
		else {
			inap_dia.SetActive (true);
		}
	}
	
	//tocklick on insufficienbt fund dialog ok button click
	public void close_inap(){
		inap_dia.SetActive (false);
	}
	
	//back button click
	public void back(){
		own_category.SetActive (false);
		this.gameObject.SetActive (false);
		main_menu_bg.SetActive (true);
		bike_parent.GetComponent<bike_at_model_selection> ().enabled = false;
		if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
			bikeSounObj.GetComponent<AudioSource> ().Play ();
		}


	}
	
	//next button click
	public void next(){
		//storing which bike user selected to start game two for choosing on this page
		bike_parent.GetComponent<bike_at_model_selection> ().play_with_bike_num ();
		own_category.SetActive (false);
		this.gameObject.SetActive (false);
		//enabling level selection category
		mode_selection_bg.SetActive (true);
		//deactivationg bike_parent becaue we will use it again in level selection to play the race in level select
		bike_parent.SetActive (false);
	}
	
	//moving to inap category
	public void move_to_inap(){
		//dont show 3D models on inap as it is in seperate camera
		bike_parent.SetActive(false);
		own_category.SetActive (false);
		this.gameObject.SetActive (false);
		inap_bg.SetActive (true);
		inap_bg.GetComponent<inap_cat> ().enable_inap (this.gameObject);
	}
	
	//cash checker
	public void cash_to_check(){
		PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash", 0) + 15000);
	}

}
