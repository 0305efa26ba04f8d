/*
 * Sets up the menu scene on start: shows one of two panels depending on a static flag, plays music
 * when the Music preference is 0, resets time scale, and schedules show_Ads when ads_free is 0.
 */
using UnityEngine;

public class all_caterogy_handler : MonoBehaviour
{
	static bool ist_time=true;
	public GameObject main_cat, track_Selection,music_obj;
	void Start ()
	{
		if(ist_time){
			main_cat.SetActive (true);
		}
		else{
			track_Selection.SetActive (true);
		}

		if(PlayerPrefs.GetInt("Music",0)==0){
			music_obj.GetComponent<AudioSource> ().Play ();
		}

		Time.timeScale = 1f;
		if(PlayerPrefs.GetInt("ads_free",0)==0){
			Invoke ("show_Ads", 3f);
		}
	}
	void show_Ads(){

		if (PlayerPrefs.GetString ("adonce") != "true") {
			PlayerPrefs.SetString ("adonce", "true");
			PlayerPrefs.Save ();
		}
	}
}
