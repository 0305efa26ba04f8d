/*
 * Handles the player bike's contacts and finish-line triggers. Crossing the finish trigger
 * advances laps through distance_between_player_position_and_waypoints; on the last lap it ends
 * the race, reads rankings from set_positions and passes the result to play_mode_canvas. Hits on
 * colliders, fences or opponents slow the bike, knock it down and respawn it at the tracker's
 * position, or swap in the ragdoll. When health drains to zero while scraping a barrier, the
 * game-over panel is shown. The static isColliding flag and the static colison reference expose
 * state to other scripts.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class colission : MonoBehaviour {
	public GameObject orig_player;
	public GameObject rackdoll_obj , anim_obj , position_calculator , sound_obj;
	public GameObject [] ground_collider_objs;
	player_movement playermove;
	public bool death , can_collide;
	Collider [] colliders , ground;
	/// <summary>
	/// Shared by every instance: set on contact with Collider or fence tags while
	/// player_movement.isbreak is false, cleared when such contact ends.
	/// </summary>
	public static bool isColliding;
	Vector3 rackdoll_start_position , rackdoll_start_rotation ;
	public GameObject cam_handler;
	/// <summary>
	/// Debounces the finish trigger: it is set on the first entry and cleared two seconds later by
	/// can_collide_again, so one pass counts once.
	/// </summary>
	bool trigger_event_called_once;
	/// <summary>
	/// Runs from 1 down to 0 and feeds health_bar.fillAmount directly.
	/// </summary>
	float health;
	public Image health_bar;
	GameObject obj1;
	public static colission colison;
	
	// Use this for initialization
	void Start () 
	{
		colison = this;
		playermove = new player_movement();
		colliders = gameObject.GetComponents<Collider>();
		death = false;
		// The ragdoll root pose is saved here so each death can restore it before the ragdoll is
		// shown.
		rackdoll_start_position = rackdoll_obj.transform.FindChild("Bip01").transform.localPosition;
		rackdoll_start_rotation = rackdoll_obj.transform.FindChild("Bip01").transform.localEulerAngles;
		// Needs at least two colliders on this object; the first two are kept from hitting each
		// other.
		Physics.IgnoreCollision(colliders[0] , colliders[1]);
		trigger_event_called_once = false;
		health = 1;
		can_collide = false;
		// Hits are ignored for the first five seconds, until invoked sets can_collide.
		Invoke("invoked" , 5f);
	}

	void invoked()
	{
		can_collide = true;
	}
	// Update is called once per frame
	void Update () 
	{
		print ("colliding ...  "+isColliding);
	}
	void OnTriggerEnter(Collider obj)
	{
		if(obj.transform.tag == "race_over_obj")
		{
			// Knock-out mode is checked first, so if both Knock_out and Race are 1 only this
			// branch runs.
			if(PlayerPrefs.GetInt("Knock_out" , 0 )== 1)
			{
				if(trigger_event_called_once == false)
				{
					trigger_event_called_once = true;
					Invoke("can_collide_again",2);
					// Lap 0 means the first crossing starts the race. Later crossings count a lap
					// only when is_lap_completed agrees; otherwise a crossing with lap above 0 is
					// reported as wrong-way driving.
					if(GetComponent < distance_between_player_position_and_waypoints > ().return_current_lap() == 0)
					{
						GetComponent < distance_between_player_position_and_waypoints > ().race_start();
					}
					else if(GetComponent < distance_between_player_position_and_waypoints > ().is_lap_completed() == true)
					{	
						GetComponent < distance_between_player_position_and_waypoints > ().lap_completed();
						if(GetComponent < distance_between_player_position_and_waypoints > ().either_covered_all_laps() == true)
						{	
							// Level Completed
							gameObject.GetComponent < player_movement > ().race_complete();
							// Integer Random.Range excludes the upper bound, so the finish camera
							// index is 10 to 17.
							int n = UnityEngine.Random.Range(10,18);
							cam_handler.GetComponent<camera_switch>().switch_cam_from_script(n);
							// If set_positions ranks the player last, the player is out; true
							// hides the next-race button.
							if(position_calculator.GetComponent<set_positions>().either_player_eliminated_or_not()==true)
							{
								string elim_biker = position_calculator.GetComponent<set_positions>().get_eliminated_biker_name();
								elim_biker = elim_biker + " Got KnockOut";
								print("complete 1111111111");
								GameObject.FindWithTag("canvas_handler").GetComponent<play_mode_canvas>().Level_complete_function(true,elim_biker);	
							}
							else if(position_calculator.GetComponent<set_positions>().get_total_bikers_left() == 2)
							{
								// With two bikers left and the player not last, the player has
								// outlasted the final opponent.
								string elim_biker = "Congraligations !!! You Won";
								GameObject.FindWithTag("canvas_handler").GetComponent<play_mode_canvas>().Level_complete_function(true,elim_biker);	
							}
							else
							{
								// The player survives this round. The last-placed opponent is
								// announced and the leader's name is saved under at_ist. The
								// eliminated bike is recorded, and false shows the next-race
								// button.
								string elim_biker = position_calculator.GetComponent<set_positions>().get_eliminated_biker_name();
								elim_biker = elim_biker + " Got KnockOut";
								print("complete 2222222");
								GameObject.FindWithTag("canvas_handler").GetComponent<play_mode_canvas>().Level_complete_function(false,elim_biker);
								elim_biker = position_calculator.GetComponent<set_positions>().get_ist_biker_name();
								PlayerPrefs.SetString("at_ist" , elim_biker);
								PlayerPrefs.Save();
								position_calculator.GetComponent<set_positions>().set_eliminated_bike();
							}
							// Disabling ranking, raycasting, waypoint tracking and this component
							// stops further lap and collision handling after the finish.
							position_calculator.GetComponent<set_positions>().enabled = false;
							GetComponent<regular_raycast>().enabled = false;
							GetComponent<distance_between_player_position_and_waypoints>().enabled = false;
							gameObject.GetComponent<colission>().enabled = false;
						}
					}
					else if(GetComponent < distance_between_player_position_and_waypoints > ().return_current_lap() > 0)
					{
						GetComponent < distance_between_player_position_and_waypoints > ().moving_wrong_way();
					}
				}
			}
			else if(PlayerPrefs.GetInt( "Race" , 0 )== 1)
			{
				if(trigger_event_called_once == false)
				{
					trigger_event_called_once = true;
					Invoke("can_collide_again",2);
					if(GetComponent < distance_between_player_position_and_waypoints > ().return_current_lap() == 0)
					{
						GetComponent < distance_between_player_position_and_waypoints > ().race_start();
					}
					else if(GetComponent < distance_between_player_position_and_waypoints > ().is_lap_completed() == true)
					{	
						GetComponent < distance_between_player_position_and_waypoints > ().lap_completed();
						if(GetComponent < distance_between_player_position_and_waypoints > ().either_covered_all_laps() == true)
						{	
							// Level Completed
							position_calculator.GetComponent<set_positions>().enabled = false;
							gameObject.GetComponent < player_movement > ().race_complete();
							int n = UnityEngine.Random.Range(10,18);
							cam_handler.GetComponent<camera_switch>().switch_cam_from_script(n);
							GetComponent<regular_raycast>().enabled = false;
							GetComponent<distance_between_player_position_and_waypoints>().enabled = false;
							gameObject.GetComponent<colission>().enabled = false;
							// The place number is passed as text; Level_complete_function turns
							// its last digit into a cash reward.
							int pos = position_calculator.GetComponent<set_positions>().get_player_position();
							print("complete 33333333");
							GameObject.FindWithTag("canvas_handler").GetComponent<play_mode_canvas>().Level_complete_function(true,pos+"");
						}
					}
				}
			}
		}
	}

	void can_collide_again()
	{
		trigger_event_called_once = false;
	}
	void OnCollisionEnter(Collision obj)
	{
		if(can_collide==true)
		{
		// Ground-surface tags are skipped so ordinary driving never counts as a hit.
		if(obj.transform.tag != "road" && obj.transform.tag != "stones " && obj.transform.tag != "grass")
		{
			if(obj.transform.tag == "Collider" || obj.transform.tag == "fence")
			{
				// player_movement decides whether the hit is fatal. A fatal hit leads to a respawn
				// through death_with_colission_or_zero_health(true); any other hit only slows the
				// bike.
				if(transform.GetComponent<player_movement>().either_death_or_decrease_speed()==true)
				{
					if(death == false)
					{
						death_with_colission_or_zero_health(true);
					}
				}
				else
				{
					transform.GetComponent<player_movement>().collision_decrease_speed();
				}
			}
			else if(obj.transform.parent != null && obj.transform.parent.tag == "Opponents")
			{
				// Above speed 50, if the player is faster the player falls, the opponent is set to
				// 25, and the player respawns after three seconds; otherwise the opponent plays
				// its death animation and the player gets 30. At 50 or below, only speeds change:
				// +25 for the opponent and -15 for the player when the player is faster, else -25
				// and +15.
				if(transform.GetComponent<player_movement>().current_speed > 50)
				{
					if(death == false)
					{
						if(gameObject.GetComponent<player_movement>().current_speed > 
						   obj.transform.GetComponent<Show_turning_heavy>().speed_now())
						{
							// The collider is turned off and the Rigidbody made kinematic so the
							// bike stops reacting during the death clip; Collider_enable turns the
							// colliders back on.
							colliders[0].enabled = false;
							GetComponent<Rigidbody>(). isKinematic = true;
							cam_handler.GetComponent<camera_switch>().colission(false);
							anim_obj.GetComponent<Animation>().Play("death");
							death = true;
							transform.GetComponent<player_movement>().death_happned();
							obj.transform.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(25);
							Invoke("alive_again",3);
						}
						else
						{
							obj.transform.FindChild("heavy").GetComponent<Animation>().Play("death");
							obj.gameObject.GetComponent<Show_turning_heavy>().death = true;
							obj.gameObject.GetComponent<Show_turning_heavy>().play_anim_normal = true;
							transform.GetComponent<player_movement>().set_speed_as_being_hit_by_opponent(30);
						}
					}
				}
				else if(gameObject.GetComponent<player_movement>().current_speed > 
				        obj.transform.GetComponent<Show_turning_heavy>().speed_now())
				{
					transform.GetComponent<player_movement>().set_speed_as_being_hit_by_opponent(-15);
					obj.transform.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(25);
				}
				else
				{
					transform.GetComponent<player_movement>().set_speed_as_being_hit_by_opponent(15);
					obj.transform.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(-25);
				}
			}				
		}
		}
		// These checks sit outside the can_collide gate, so fence visibility and isColliding
		// update even in the first five seconds.
		if(obj.collider.tag == "fence")
		{
			// Kept so rendFalse can hide this fence's renderer again.
			obj1 = obj.collider.gameObject;
			obj.collider.GetComponent<Renderer>().enabled = true;
		}
		if(obj.transform.tag == "Collider" || obj.transform.tag == "fence")
		{
			if(player_movement.isbreak == false)
			{
				isColliding = true;
			}
		}

	}

	void rendFalse()
	{
		obj1.GetComponent<Renderer>().enabled = false;
	}

	void OnCollisionStay(Collision obj)
	{
		if(obj.transform.tag == "Collider" || obj.transform.tag == "fence")
		{
			// Health drains only while player_movement says the scrape should slow the bike. At
			// 0.05 per second of contact, a full bar lasts about 20 seconds, and reaching zero
			// ends the game with no respawn.
			if(health >= 0)
			{
				if(transform.GetComponent<player_movement>().decrease_morespeed_or_not() == true)
				{
					sound_obj.GetComponent<sounds>().play_colission_sound();
					health -= 0.05f * Time.deltaTime;
					health_bar.fillAmount = health;
					if(health <= 0)
					{
						death_with_colission_or_zero_health(false);
					}
					transform.GetComponent<player_movement>().colliding_with_safety_guard();
				}
				else
				{
					sound_obj.GetComponent<sounds>().stop_colission_sound();
					transform.GetComponent<player_movement>().no_more_colliding_with_safety_guard();
				}
			}
			else
			{
				sound_obj.GetComponent<sounds>().stop_colission_sound();
			}
		}
		if(obj.transform.tag == "Collider" || obj.transform.tag == "fence")
		{
			if(player_movement.isbreak == false)
			{
				isColliding = true;
			}
		}
	}
	void OnCollisionExit(Collision obj)
	{
		// Any contact ending, whatever its tag, stops the scrape sound and slowdown; only barrier
		// tags clear isColliding.
		transform.GetComponent<player_movement>().no_more_colliding_with_safety_guard();
		sound_obj.GetComponent<sounds>().stop_colission_sound();
		if(obj.transform.tag == "Collider" || obj.transform.tag == "fence")
		{
			isColliding = false;
		}
	}

	/// <summary>
	/// With can_alive true, the bike respawns after four seconds with full health; with false, the
	/// game-over panel appears after two. Both paths reset the ragdoll pose, swap the rider for it
	/// and push it up and forward in proportion to speed; for example, speed 50 gives a force of
	/// (0, 6000, 9000).
	/// </summary>
	void death_with_colission_or_zero_health(bool can_alive)
	{
		health_bar.fillAmount = 0;
		colliders[0].enabled = false;
		colliders[1].enabled = false;
		cam_handler.GetComponent<camera_switch>().colission(true);
		death = true;
		anim_obj.GetComponent<Animation>().Play("death");
		rackdoll_obj.transform.FindChild("Bip01").transform.localPosition = rackdoll_start_position;
		rackdoll_obj.transform.FindChild("Bip01").transform.localEulerAngles = rackdoll_start_rotation ;
		orig_player.SetActive(false);
		rackdoll_obj.SetActive(true);
		// Invoke delays run in scaled time, so at 0.75 the four-second respawn takes about 5.3
		// real seconds.
		Time.timeScale  = 0.75f;
		GetComponent<Rigidbody>(). isKinematic = true;
		float speed = gameObject.GetComponent<player_movement>().current_speed;
		rackdoll_obj.transform.FindChild("Bip01").GetComponent<Rigidbody>().AddForce(0,speed * 120,speed * 180);
		transform.GetComponent<player_movement>().death_happned();
		if(can_alive == true)
		{
			Invoke("alive_again_from_new_position",4);
		}
		else
		{
			Invoke("show_death_panel",2);
		}
	}

	void show_death_panel()
	{
		GameObject.FindWithTag("canvas_handler").GetComponent<play_mode_canvas>().Game_over_function();
	}
	/// <summary>
	/// Respawn after an opponent crash keeps health, takes position and rotation from the waypoint
	/// tracker, reruns player_movement.Start and restores the colliders after half a second.
	/// </summary>
	void alive_again()
	{
		death = false;
		transform.position = gameObject.GetComponent < distance_between_player_position_and_waypoints > ().get_position();
		transform.eulerAngles = gameObject.GetComponent < distance_between_player_position_and_waypoints > ().get_rotation();
		cam_handler.GetComponent<camera_switch>().alive_again();
		orig_player.SetActive(true);
		rackdoll_obj.SetActive(false);
		transform.GetComponent<player_movement>().Start();
		Invoke("Collider_enable",0.5f);
	}

	/// <summary>
	/// Same as alive_again, but also refills health and waits a full second before restoring the
	/// colliders.
	/// </summary>
	void alive_again_from_new_position()
	{
		health = 1;
		health_bar.fillAmount = health;
		death = false;
		transform.position = gameObject.GetComponent < distance_between_player_position_and_waypoints > ().get_position();
		transform.eulerAngles = gameObject.GetComponent < distance_between_player_position_and_waypoints > ().get_rotation();
		cam_handler.GetComponent<camera_switch>().alive_again();
		orig_player.SetActive(true);
		rackdoll_obj.SetActive(false);
		transform.GetComponent<player_movement>().Start();
		Invoke("Collider_enable",1);
	}

	void Collider_enable()
	{
		colliders[0].enabled = true;
		colliders[1].enabled = true;
	}
}
