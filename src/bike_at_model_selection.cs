/*
 * Runs a five-entry bike carousel. next_biker and prev_biker play an exit animation and then call
 * show_biker after that clip's length. show_biker swaps textures and plays an entry animation.
 * can_touch_again stays false until the stop animation fires, so taps are ignored during a
 * transition. The lock, price and fill queries all key off the current bike_num.
 */
using UnityEngine;

public class bike_at_model_selection : MonoBehaviour
{

	public GameObject anim_obj, bike_obj, biker_obj;
	public float timer_to_stop;
	public Texture[] bike, biker;
	private bool can_touch_again;
	private int bike_num;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnEnable(){
		// Each enable restarts the carousel at bike 0.
		bike_num = 0;
		show_biker ();
	}

	public void show_biker(){
		bike_obj.GetComponent<Renderer> ().material.mainTexture = bike [bike_num];
		biker_obj.GetComponent<Renderer> ().material.mainTexture = biker[bike_num];

		gameObject.GetComponent<Animation> ().Play ("Selection_coming");
		anim_obj.GetComponent<Animation> ().Play ("slow_run");
		Invoke ("play_stop_anim", timer_to_stop);

	}
	void play_stop_anim(){
		can_touch_again = true;
		anim_obj.GetComponent<Animation> ().Play ("stop_run");
	}

	public void next_biker(){
		if (can_touch_again) {
			can_touch_again = false;
			bike_num++;
			// Wraps 4 to 0. The count of five is fixed here and in prev_biker, so both texture
			// arrays need at least five entries.
			bike_num %= 5;
			anim_obj.GetComponent<Animation> ().Play ("start_run");
			gameObject.GetComponent<Animation> ().Play ("selection_going");
			// The textures change only after the exit clip finishes, so the swap is not seen
			// mid-screen.
			Invoke ("show_biker", gameObject.GetComponent<Animation> () ["selection_going"].length);
		}
	}
	public void prev_biker(){
		if (can_touch_again) {
			can_touch_again = false;
			bike_num--;
			if (bike_num == -1) {
				bike_num = 4;
			}
			anim_obj.GetComponent<Animation> ().Play ("start_run");
			gameObject.GetComponent<Animation> ().Play ("selection_going");
			Invoke ("show_biker", gameObject.GetComponent<Animation> () ["selection_going"].length);
		}
	}

	/// <summary>
	/// Bike 0 is always unlocked. Bikes 1 to 4 stay locked until their preference key is set to 1.
	/// </summary>
	public bool is_biker_locked(){
		if (bike_num == 1) {
			if (PlayerPrefs.GetInt ("Biker_1_unlocked", 0) == 1) {
				return false;
			} else {
				return true;
			}
		} else if (bike_num == 2) {
			if (PlayerPrefs.GetInt ("Biker_2_unlocked", 0) == 1) {
				return false;
			} else {
				return true;
			}
		} else if (bike_num == 3) {
			if (PlayerPrefs.GetInt ("Biker_3_unlocked", 0) == 1) {
				return false;
			} else {
				return true;
			}
		} else if (bike_num == 4) {
			if (PlayerPrefs.GetInt ("Biker_4_unlocked", 0) == 1) {
				return false;
			} else {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Only writes the preference. No cash is checked or deducted here.
	/// </summary>
	public void unlock_bike(){
		if (bike_num == 1) {
			PlayerPrefs.SetInt ("Biker_1_unlocked", 1);
		} else if (bike_num == 2) {
			PlayerPrefs.SetInt ("Biker_2_unlocked", 1);
		} else if (bike_num == 3) {
			PlayerPrefs.SetInt ("Biker_3_unlocked", 1);
		} else if (bike_num == 4) {
			PlayerPrefs.SetInt ("Biker_4_unlocked", 1);
		}
	}

	public void play_with_bike_num (){
		PlayerPrefs.SetInt ("Play_with_bike",bike_num);
	}
	/// <summary>
	/// Unlock prices rise from 25000 for bike 1 to 73000 for bike 4; bike 0 costs 0.
	/// </summary>
	public int cash_to_unlock(){
		if (bike_num == 1) {
			return 25000;
		} else if (bike_num == 2) {
			return 38000;
		} else if (bike_num == 3) {
			return 52000;
		} else if (bike_num == 4) {
			return 73000;
		}
		return 0;
	}

	/// <summary>
	/// Returns 0.68 for bike 0, falling to 0 for bike 4.
	/// </summary>
	public float get_filler_amount(){
		if(bike_num==1){
			return 0.54f;
		}
		else if(bike_num==2){
			return 0.4f;
		}
		else if(bike_num==3){
			return 0.265f;
		}
		else if(bike_num==4){
			return 0f;
		}
		return .68f;
	}


	void OnDisable(){
		CancelInvoke ("show_biker");
		CancelInvoke ("play_stop_anim");
	}
}
