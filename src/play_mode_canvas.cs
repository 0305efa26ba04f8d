/*
 * Drives the in-race UI by toggling panels for pre-start positions, start, play, pause, death and
 * race completion. Other scripts call its public methods. activate_play_mode starts the opponents
 * and shows the position panel eight seconds later. Level_complete_function and Game_over_function
 * add rewards to the saved Cash value. Pausing is blocked by the death, race_complete and in_intro
 * flags, and reloads first reset knock-out or fast-biker statics.
 */
using UnityEngine;
using UnityEngine.UI;
public class play_mode_canvas : MonoBehaviour {
	public GameObject position_bef_game_start,game_Start_mode,play_mode,pause_mode,death_mode,race_complete_mode,position_pallet,camImg,next_race_for_knockout;
	public Text who_is_eliminated,cash_got,cash_fail;
	bool is_paused,death_happned,race_complete,in_intro;
	public GameObject obj_to_Start_movement_of_opp;
	public GameObject gameCompEffect;
	void Start ()
	{
		is_paused = false;
		in_intro = true;
	}
	public void show_position_before_game_start()
	{
		position_bef_game_start.SetActive(true);
	}
	public void activate_game_Start_mode()
	{
		position_bef_game_start.SetActive(false);
		game_Start_mode.SetActive(true);
	}
	public void activate_play_mode()
	{
		play_mode.SetActive(true);
		camImg.SetActive(true);
		in_intro = false;
		obj_to_Start_movement_of_opp.GetComponent < start_moving >().start_movement();
		Invoke("show_position_pallet" , 8f);
	}
	void show_position_pallet()
	{
		position_pallet.SetActive(true);
	}

	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Pause_resume();	
		}
	}
	/// <summary>
	/// Volume is restored because pausing sets it to 0; knock-out mode resets knock_out_markers,
	/// and other modes clear set_2_fast_biker.
	/// </summary>
	public void reset()
	{	AudioListener.volume = 1;
		if(PlayerPrefs.GetInt("Knock_out" , 0 )== 1)
		{
			knock_out_markers.reset();
		}
		else
		{
		Show_turning_heavy.set_2_fast_biker = 0;
		}
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void reset_race()
	{	AudioListener.volume = 1;
		Show_turning_heavy.set_2_fast_biker = 0;
		// Raises the static opponent count for the next knock-out race before the scene reloads.
		how_many_enemies.knock_out_opponents_now++;
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void Pause_resume()
	{
		// The effect spawns on every call, even when the flags below block pausing.
		GameObject confObj = (GameObject) Instantiate(gameCompEffect , new Vector3 (0f,0f,10f) , Quaternion.identity);
		Destroy(confObj , 4f);
		if(death_happned==false && race_complete==false && in_intro==false)
		{
		if(is_paused==false)
		{
			if(PlayerPrefs.GetInt("ads_free" , 0 )==0)
			{
				
			}
			AudioListener.volume = 0;
			play_mode.SetActive(false);
			camImg.SetActive(false);
			pause_mode.SetActive(true);
		}
		else
		{
			AudioListener.volume = 1;
			play_mode.SetActive(true);
			camImg.SetActive(true);
			pause_mode.SetActive(false);
		}
		
		// Toggled only when pausing is allowed, so the flag and the panels stay in step.
		is_paused = !is_paused;
		}
	}
	public	void Level_complete_function(bool player_eliminated,string s)
	{
		if(player_eliminated)
		{
			next_race_for_knockout.SetActive(false);
		}
		else
		{
			next_race_for_knockout.SetActive(true);
		}
		// The last character of s is read as a digit: "2" gives 50-48 = 2 and pays 1500. Text
		// ending in any other character, such as a letter, pays 0.
		char ch = s[s.Length-1];
		int n = (int)ch;
		n = n-48;
		if(n == 1)
		{
			cash_got.text = "2500";
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash",0)+2500);
		}
		else if(n == 2)
		{
			cash_got.text = "1500";
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash",0)+1500);
		}
		else if(n == 3)
		{
			cash_got.text = "750";
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash",0)+750);
		}
		else
		{
			cash_got.text = "0";
		}
		who_is_eliminated.text = string.Empty;
		race_complete = true;
		play_mode.SetActive(false);
		camImg.SetActive(false);
		race_complete_mode.SetActive(true);
		if(PlayerPrefs.GetInt("ads_free" , 0 )==0)
		{
			
		}
		GameObject confObj = (GameObject) Instantiate(gameCompEffect , new Vector3 (0f,0f,10f) , Quaternion.identity);
		Destroy(confObj , 4f);
	}
	public void Game_over_function()
	{

		death_happned = true;
		play_mode.SetActive(false);
		camImg.SetActive(false);
		death_mode.SetActive(true);
		// Failure cash is five per unit of the tracker's current value; for example, 40 gives 200,
		// which is shown and added to Cash.
		int fail_cash_calc = distance_between_player_position_and_waypoints.instance.current * 5;
		cash_fail.text = string.Empty + fail_cash_calc;
		PlayerPrefs.SetInt("Cash" , PlayerPrefs.GetInt("Cash" , 0 ) + fail_cash_calc);
		if(PlayerPrefs.GetInt("ads_free" , 0 )==0)
		{
			
		}
	}
	public void Next_knock_out_race()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void move_to_menu()
	{
		AudioListener.volume = 1;
		if(PlayerPrefs.GetInt("Knock_out" , 0 )== 1)
		{
			knock_out_markers.reset();
		}
		else
		{
			Show_turning_heavy.set_2_fast_biker = 0;
		}
		Application.LoadLevel("menu");
	}
}
