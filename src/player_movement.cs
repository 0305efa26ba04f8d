/*
 * Drives the bike each frame from one speed value, current_speed. Update picks a routine by
 * current_state and by the input flags. Every routine that changes speed ends in adopt_speed,
 * which moves the CharacterController along the facing direction. Public input methods
 * (apply_break, speed_up_enter, apply_skid_break and their releases) only set flags for Update to
 * read, and regular_raycast writes at_grass and at_stones. Steering yaws the transform by
 * turn_angle, which shrinks as speed rises, and leans the bike model toward bend_angle.
 * standing_flag and boosted_flag make each animation change cross-fade once, not every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class player_movement : MonoBehaviour {
	/// <summary>
	/// Used only by backCamSwitch, which runs one second after reversing starts.
	/// </summary>
	public camera_switch camSwitch;
	[HideInInspector]
	public float max_speed,max_speed_at_grass,max_speed_at_stones, break_power,skid_break_intensity;
	/// <summary>
	/// acceleration is overwritten every frame in Update from current_speed, so a value set in the
	/// Inspector has no lasting effect; current_speed goes negative while reversing.
	/// </summary>
	public float acceleration, max_acceleration, current_speed,turn_angle,bend_angle,max_turn_angle;
	public GameObject animation_obj,hard_break_particle,bike;
	public bool platform_is_unity;
	[HideInInspector]
	public bool normal_breaks,skid_break ,speed_up , at_grass , at_stones;
	/// <summary>
	/// Each flag records that its animation was already started, so Update does not restart it
	/// every frame.
	/// </summary>
	private bool standing_flag,boosted_flag;

	/// <summary>
	/// alive gives full control, colliding_with_safety_rails steers while slowing, lap_complete
	/// coasts to a stop, and death only brakes.
	/// </summary>
	public enum state {alive,death,lap_complete,colliding_with_safety_rails};
	public state current_state = state.alive;

	public Text speed;

	/// <summary>
	/// Public, so calling it again resets the rider: time scale back to 1, physics on, state alive,
	/// both animation flags cleared.
	/// </summary>
	public void Start() 
	{
		ToGameMode.once = true;
		isbreak = false;
		Time.timeScale = 1f;
		GetComponent<Rigidbody>().isKinematic = false;
		current_state = state.alive;
		standing_flag = false;
		boosted_flag = false;
		animation_obj.GetComponent<Animation> ().Play ("slow_run");
	}
	/// <summary>
	/// Static copy of normal_breaks, set by apply_break, release_break and speed_up_enter.
	/// </summary>
	public static bool isbreak;

	public Text speed1;

	/// <summary>
	/// Static guard so the reverse animation and camera switch start once per reversal;
	/// speed_up_enter clears it.
	/// </summary>
	public static  bool once= false;
	/// <summary>
	/// tempspeed is the shown speed; mytempSpeed holds the last shown value so it can count down
	/// during a collision.
	/// </summary>
	int tempspeed;
	int mytempSpeed;
	void Update()
	{
		// Full max_acceleration up to max_speed/2.5, then a linear fall to zero at max_speed. With
		// max_speed 100 and max_acceleration 20: speed 40 gives 20, speed 70 gives 20 +
		// (30/60)·(−20) = 10, and 100 or more gives 0.
		acceleration = MapInterval (current_speed, max_speed / 2.5f, max_speed, max_acceleration, 0);
		// Shows about 1.5 × speed: 10 gives 10 + 5 = 15; −1 gives |−1.5| cast to 1.
		tempspeed = (int)Mathf.Abs (Mathf.Round(current_speed) + (current_speed /2));

		// While colliding, the readout ticks down by one per frame toward 0 instead of showing the
		// real speed.
		if(colission.isColliding){
			speed.text = "" + mytempSpeed;
			if(mytempSpeed > 0){
				mytempSpeed--;
			}
		} else if (!colission.isColliding){
			mytempSpeed = tempspeed;
			speed.text = "" + tempspeed;
		}
		if (current_state == state.alive) 
		{
			if (skid_break) 
			{
				skid_break_function ();
			} 
			else if(normal_breaks) 
			{
				break_function ();
			} 
			else if (speed_up)  
			{
				speed_manager_function ();
			} 
			else    
			{
				apply_friction_function ();
			}	
			// Only some bands set turn_angle or bend_angle; the others keep the last values. With
			// max_turn_angle 90: 120 gives 30, and 50 gives 60. Speeds from 0 to 1 zero both;
			// negative speed turns at a fixed 5.
			if(current_speed > 150f)
			{
				turn_angle = max_turn_angle -70; 
			}
			else if(current_speed > 100f)
			{
				turn_angle = max_turn_angle -60; 
			}
			else if(current_speed > 75f)
			{
				bend_angle = 65;
				turn_angle = max_turn_angle - 45; 
			}	
			else if(current_speed > 40f)
			{
				turn_angle = max_turn_angle - 30;  
			}
			else if(current_speed > 25f)
			{
				bend_angle = 50;
				turn_angle = max_turn_angle - 20;  
			}				
			else if(current_speed > 3f)
			{
				bend_angle = 35;
			}
			else if(current_speed > 1)
			{
				turn_angle = max_turn_angle; 
			}
			else if(current_speed < 0f)
			{
				turn_angle = 5f; 
			}
			else 
			{
				turn_angle = 0f; 
				bend_angle = 0f;

			}
			// if current platform is unity , then it shall use this block of code
			if(platform_is_unity )
			{
				// Yaw rate is turn_angle × axis clamped to ±0.5 × 1.75 degrees per second; with
				// turn_angle 60 and full input that is 52.5°/s.
				if(Input.GetAxis ("Horizontal") != 0)
				{
					float rot = (turn_angle * Mathf.Clamp (Input.GetAxis ("Horizontal"), -0.5f, 0.5f));
					transform.eulerAngles += new Vector3(0,rot*1.75f * Time.deltaTime,0);
					float val = Input.GetAxis("Horizontal");
					val = Mathf.Clamp(Input.GetAxis("Horizontal"),-0.5f,0.5f);
				
					// The bike keeps its lean unchanged while a reverse animation plays.
					if (!animation_obj.GetComponent<Animation> ().IsPlaying ("back_walk") && !animation_obj.GetComponent<Animation> ().IsPlaying ("back_walk2")) 
					{
						if (Input.GetAxis ("Horizontal") > 0)
						{
							// Z angles are kept in 0–360, so a right lean targets 360 − bend. With
							// bend_angle 50 and val 0.5 the target is 360 − 62.5 = 297.5;
							// LerpAngle takes the short way across 0.
							bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, 360 - bend_angle * Mathf.Abs(val*2.5f), 1.5f * Time.deltaTime));
						} 
						else if (Input.GetAxis ("Horizontal") < 0) 
						{
							bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, bend_angle * Mathf.Abs (val*2.5f), 1.5f * Time.deltaTime));
						} 
						else 
						{
							bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, 0, 1.85f * Time.deltaTime));
						}	
					}
				}
				else
				{
					// With no input the lean returns to upright faster than during steering.
					bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,Mathf.LerpAngle(bike.transform.localEulerAngles.z,0,5f* Time.deltaTime));
				}	
			}	
			// if the current platform is mobile



			else if(Input.acceleration.x > 0.1 || Input.acceleration.x < -0.1 )
			{
				// Tilt inside ±0.1 counts as no steering. The yaw uses the same formula as the
				// keyboard path.
				float rot = (turn_angle * Mathf.Clamp(Input.acceleration.x,-0.5f,0.5f));
				transform.eulerAngles += new Vector3(0,rot*1.75f * Time.deltaTime,0);
				float val = Input.acceleration.x; 
				// The lean is clamped to ±0.18 and scaled by 5, so it reaches at most 0.9 ×
				// bend_angle; tilt 0.3 with bend_angle 65 gives 58.5.
				val = Mathf.Clamp(val,-0.18f,0.18f);

				if (Input.acceleration.x > 0.09) 
				{
					bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, 360 - bend_angle * Mathf.Abs (val * 5f), 1.75f * Time.deltaTime));
				} 
				else if (Input.acceleration.x < -0.09) 
				{
					bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, bend_angle * Mathf.Abs (val * 5f), 1.75f * Time.deltaTime));
				}
				else
				{
					bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,Mathf.LerpAngle(bike.transform.localEulerAngles.z,0,3f*Time.deltaTime));
				}
			}
			// if current platform is mobile
			else
			{
				// Tilt within the dead zone eases the lean back to zero.
				bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,Mathf.LerpAngle(bike.transform.localEulerAngles.z,0,3f* Time.deltaTime));
			}


			// The flag makes enter and exit fire once per crossing of 75.
			if(current_speed > 75f)
			{
				if (!boosted_flag) 
				{
					enter_in_boosted_state ();
				}
			} 
			else 
			{
				if (boosted_flag) 
				{
					exit_from_boosted_state ();
				}
			}

			// Below 0.25 counts as stopped, so standing starts.
			if (current_speed < 0.25f) 
			{
				if (!standing_flag) 
				{
					standing ();
				}	
			} 
			else 
			{
				if (standing_flag) 
				{
					running ();
				}	
			}
		} 
		#region when player is colliding with safety rails
		else if (current_state == state.colliding_with_safety_rails)
		{
			// here we will decrease the speed to give the feel of slow down the bike , as the player is colliding
			collision_decrease_speed ();
			// Steering matches the alive state, but turn_angle is not recomputed here and leaning
			// ignores the reverse animations.
			if(platform_is_unity )
			{
				if(Input.GetAxis ("Horizontal") != 0)
				{
					float rot = (turn_angle * Mathf.Clamp (Input.GetAxis ("Horizontal"), -0.5f, 0.5f));
					transform.eulerAngles += new Vector3(0,rot*1.75f * Time.deltaTime,0);
					float val = Input.GetAxis("Horizontal");
					val = Mathf.Clamp(Input.GetAxis("Horizontal"),-0.5f,0.5f);

					if (Input.GetAxis ("Horizontal") > 0)
					{
						bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, 360 - bend_angle * Mathf.Abs(val*2.5f), 1.5f * Time.deltaTime));
					} 
					else if (Input.GetAxis ("Horizontal") < 0) 
					{
						bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, bend_angle * Mathf.Abs (val*2.5f), 1.5f * Time.deltaTime));
					} 
					else 
					{
						bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, 0, 1.85f * Time.deltaTime));
					}	

				}
				else
				{
					bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,Mathf.LerpAngle(bike.transform.localEulerAngles.z,0,5f* Time.deltaTime));
				}	
			}	
			// if the current platform is mobile

			else if(Input.acceleration.x > 0.1 || Input.acceleration.x < -0.1 )
			{
				float rot = (turn_angle * Mathf.Clamp(Input.acceleration.x,-0.5f,0.5f));
				transform.eulerAngles += new Vector3(0,rot*1.75f * Time.deltaTime,0);

				float val = Input.acceleration.x;
				val = Mathf.Clamp(val,-0.18f,0.18f);
				if (Input.acceleration.x > 0.09) 
				{
					bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, 360 - bend_angle * Mathf.Abs (val * 5f), 1.75f * Time.deltaTime));
				} 
				else if (Input.acceleration.x < -0.09) 
				{
					bike.transform.localEulerAngles = new Vector3 (bike.transform.localEulerAngles.x, bike.transform.localEulerAngles.y, Mathf.LerpAngle (bike.transform.localEulerAngles.z, bend_angle * Mathf.Abs (val * 5f), 1.75f * Time.deltaTime));
				}
				else
				{
					bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,Mathf.LerpAngle(bike.transform.localEulerAngles.z,0,3f*Time.deltaTime));
				}
			}
			// if current platform is mobile
			else
			{
				bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,Mathf.LerpAngle(bike.transform.localEulerAngles.z,0,3f* Time.deltaTime));
			}
		}
		#endregion

		#region when lap is complete
		else if (current_state == state.lap_complete) 
		{
			// Coasting to a stop with no steering; boost and stand animations still follow speed.
			race_complete_func ();
			if(current_speed > 75f)
			{
				if (!boosted_flag) 
				{
					enter_in_boosted_state ();
				}
			} 
			else
			{
				if (boosted_flag) 
				{
					exit_from_boosted_state ();
				}
			}

			if (current_speed < 0.25f) 
			{
				if (!standing_flag) 
				{
					standing ();
				}	
			} 
			else 
			{
				if (standing_flag) 
				{
					running ();
				}	
			}
		}
		#endregion
		else if (current_state == state.death) 
		{
			// Death only brakes and holds the bike upright.
			apply_break_after_death ();
		

		}
	}

	/// <summary>
	/// On grass or stones, the bike speeds up to the cap, holds between cap and cap+5, and brakes
	/// above that: with cap 40 and speed 50 it brakes until it reaches 45. On road, only the
	/// falling acceleration limits speed.
	/// </summary>
	void speed_manager_function()
	{
		if (at_grass) 
		{
			if (current_speed < max_speed_at_grass) 
			{
				current_speed += acceleration * Time.deltaTime;
			}	
			else if(current_speed > max_speed_at_grass + 5f)
			{
				current_speed -= break_power * Time.deltaTime;
			}
		} 
		else if(at_stones ) 
		{
			if (current_speed < max_speed_at_stones) 
			{
				current_speed += acceleration * Time.deltaTime;
			}	
			else if(current_speed > max_speed_at_stones + 5f)
			{
				current_speed -= break_power * Time.deltaTime;
			}
		} 
		else
		{

			current_speed += acceleration* Time.deltaTime;;


		}
		adopt_speed();
	}
	/// <summary>
	/// Forward motion brakes at half break_power. At zero or below, the bike creeps backward at
	/// 0.3/s down to −1.5 and starts the reverse animation once.
	/// </summary>
	void break_function()
	{
		if (current_speed > 0) 
		{
			current_speed -= break_power * Time.deltaTime * 0.5f;
		} 
		else 
		{
			if (current_speed > -1.5f) 
			{
				current_speed -= Time.deltaTime * 0.3f; 
			}	
			if (!once) 
			{
				animation_obj.GetComponent<Animation> ().CrossFade ("back_walk", 0.3f, PlayMode.StopAll);
				standing_flag = false;
				// speed_up_enter cancels this if the rider accelerates within the second.
				Invoke ("backCamSwitch", 1);
				once = true;
			}
			// Once back_walk ends, back_walk2 takes over and is restarted whenever it stops.
			if(!animation_obj.GetComponent<Animation> ().IsPlaying ("back_walk") && !animation_obj.GetComponent<Animation> ().IsPlaying ("back_walk2"))
			{
				standing_flag = false;
				animation_obj.GetComponent<Animation> ().CrossFade ("back_walk2", 0.3f, PlayMode.StopAll);
			}

		}	
		adopt_speed ();
	}


	void backCamSwitch()
	{
		camSwitch.back_camera_enter();
	}
	/// <summary>
	/// Brakes at twice break_power and snaps to exactly 0 once speed is at or below 0.
	/// </summary>
	void apply_break_after_death()
	{
		if(current_speed > 0) current_speed -= break_power*2f *Time.deltaTime ;
		else current_speed = 0f;
		adopt_speed ();
		bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,0);  
	}

	void race_complete_func()
	{
		// Gentler than death: half break_power.
		if(current_speed > 0) current_speed -= break_power/2f  * Time.deltaTime;
		else current_speed = 0f;
		adopt_speed ();
		bike.transform.localEulerAngles = new Vector3(bike.transform.localEulerAngles.x,bike.transform.localEulerAngles.y,0);  
	}

	void skid_break_function()
	{
		if (current_speed > 0f)
		{
			current_speed -= skid_break_intensity * Time.deltaTime;
		}
		else
		{
			current_speed = 0;
		}
		adopt_speed ();
		// Particles show only while the bike still moves faster than 1.
		if (current_speed > 1 )
		{
			hard_break_particle.SetActive (true);

		}
		else 
		{
			hard_break_particle.SetActive(false);
		}
	}	

	/// <summary>
	/// Two moves per frame: a fixed downward step of 9.8·dt (a constant rate, not growing), then
	/// forward × speed × dt. With speed 20 and dt 0.02 that is 0.4 forward and 0.196 down; negative
	/// speed moves backward. Nothing moves while the controller is disabled.
	/// </summary>
	void adopt_speed()
	{
		if (GetComponent<CharacterController> ().enabled) 
		{
			float val = - 9.8f * Time.deltaTime;
			GetComponent<CharacterController>().Move (new Vector3(0,val,0));
			GetComponent<CharacterController> ().Move (new Vector3(transform.forward.x,transform.forward.y,transform.forward.z) * current_speed * Time.deltaTime); 
		}	
		
	}

	/// <summary>
	/// Coasting drag: grass takes a quarter of break_power per second, stones half, and road a
	/// fixed 2; speed at or below 0 becomes 0.
	/// </summary>
	public void apply_friction_function()
	{

		if (at_grass)
		{
			if (current_speed > 0) 
			{
				current_speed -= break_power * 0.25f * Time.deltaTime;
			
			} 
			else 
			{
				current_speed = 0f;
			}	
		} 
		else if(at_stones)
		{
			if (current_speed > 0) 
			{
				current_speed -= break_power * 0.5f * Time.deltaTime ;

			} 
			else 
			{
				current_speed = 0f;

			}	
		}

		else
		{
			if (current_speed > 0) 
			{
				current_speed -= 2f * Time.deltaTime;
		
			} 
			else 
			{
				current_speed = 0;
				
			}
		}	
		adopt_speed ();
	}
	/// <summary>
	/// Skipped while stop_run or a reverse animation already plays; setting the flag stops Update
	/// calling again.
	/// </summary>
	private void standing()
	{
		if(!animation_obj.GetComponent<Animation>().IsPlaying("stop_run") && !animation_obj.GetComponent<Animation>().IsPlaying("back_walk") && !animation_obj.GetComponent<Animation>().IsPlaying("back_walk2"))
		{
			standing_flag = true;
			animation_obj.GetComponent<Animation>().CrossFade("stop_run",0.3f,PlayMode.StopAll);
		}
	}
	/// <summary>
	/// Also invoked by name after boost_exit finishes.
	/// </summary>
	private void running()
	{
		if(!animation_obj.GetComponent<Animation>().IsPlaying("slow_run"))
		{
			standing_flag = false;
			animation_obj.GetComponent<Animation>().CrossFade("slow_run", 0.2f,PlayMode.StopAll);
		}
	}

	/// <summary>
	/// boost_enter plays first; Invoke then starts the boost loop after exactly its clip length.
	/// </summary>
	private void enter_in_boosted_state()
	{
		if (!animation_obj.GetComponent<Animation> ().IsPlaying ("boost_enter"))
		{
			boosted_flag = true;

			animation_obj.GetComponent<Animation> ().Play ("boost_enter");
			Invoke ("invoked_in_boosted", animation_obj.GetComponent<Animation>()["boost_enter"].length);
		}
	}

	void invoked_in_boosted()
	{
		animation_obj.GetComponent<Animation>().Play("boost");
	}

	/// <summary>
	/// After boost_exit's clip length, running resumes the slow_run animation.
	/// </summary>
	private void exit_from_boosted_state()
	{
		if (!animation_obj.GetComponent<Animation> ().IsPlaying ("boost_exit"))
		{
			boosted_flag = false;

			animation_obj.GetComponent<Animation> ().Play ("boost_exit");
			Invoke("running",animation_obj.GetComponent<Animation>()["boost_exit"].length);
		}
	}

	/// <summary>
	/// Applies the skid break.
	/// </summary>
	public void apply_skid_break()
	{
		skid_break = true;

	}
	/// <summary>
	/// Release the skid break.
	/// </summary>
	public void release_skid_break()
	{
		hard_break_particle.SetActive (false);
		skid_break = false;
	}
	/// <summary>
	/// Applies the break.
	/// </summary>
	public void apply_break()
	{
		// At a standstill this drops speed_up and lets standing trigger again, so holding the
		// brake leads into reversing.
		if (current_speed <= 0f) 
		{
			speed_up = false;
			standing_flag = false;

		}
		normal_breaks = true;
		isbreak = true;
	}
	/// <summary>
	/// Releases the break.
	/// </summary>
	public void release_break()
	{
		normal_breaks = false;
		isbreak = false;
	}
	/// <summary>
	/// Speeds the up enter.
	/// </summary>
	public void speed_up_enter()
	{
		normal_breaks = false;
		isbreak = false;
		speed_up = true;
		// Clearing once lets the next reversal replay its animation and camera switch.
		once  = false;
		animation_obj.GetComponent<Animation>().Stop ("back_walk2");
		animation_obj.GetComponent<Animation> ().Stop ("back_walk");
		if (!animation_obj.GetComponent<Animation> ().IsPlaying ("slow_run")) 
		{
			animation_obj.GetComponent<Animation> ().CrossFade ("slow_run", 0.2f, PlayMode.StopAll);
		}
		CancelInvoke ("backCamSwitch");
	}
	/// <summary>
	/// Speeds the up exit.
	/// </summary>
	public void speed_up_exit()
	{
		speed_up = false;
		// Clearing standing_flag lets Update start the stop animation again once speed falls below
		// 0.25.
		standing_flag = false;
	}

	public bool either_death_or_decrease_speed()
	{
		// 70 or more returns true.
		if (current_speed >= 70) 
		{
			return true;
		} 
		else 
		{
			return false;
		}
	}

	public bool decrease_morespeed_or_not()
	{
		if (current_speed > 0) 
		{
			return true;
		} 
		else 
		{
			return false;

		}
	}
	public void collision_decrease_speed()
	{
		// While accelerating against the rail, speed settles near 9: below it accelerates, at or
		// above it brakes. Otherwise it brakes while positive, and can end slightly below 0.
		if (speed_up) 
		{
			if (current_speed < 9) 
			{
				current_speed += acceleration *  Time.deltaTime;
			} 
			else 
			{
				current_speed -= break_power * 1.25f * Time.deltaTime;
			}
		} 
		else if (current_speed > 0) 
		{
			current_speed -= break_power * 1.25f * Time.deltaTime;
		}
            
        adopt_speed();       
	}

	public bool is_player_dead()
	{
		if (current_state == state.death) 
		{
			return true;
		}
		else
		{
			return false;
		}	
	}
	/// <summary>
	/// Race complete.
	/// </summary>
	public void race_complete()
	{
		current_state = state.lap_complete;
	}

	/// <summary>
	///  death happend .
	/// </summary>
	public void  death_happned()
	{
		current_state = state.death;
	}

	/// <summary> 
	/// Colliding with safety guard.
	/// </summary>
	public void colliding_with_safety_guard()
	{
		current_state = state.colliding_with_safety_rails;
	}

	/// <summary>
	/// No more colliding with safety guard.
	/// </summary>
	public void no_more_colliding_with_safety_guard()
	{
		// Death is kept: leaving the rail cannot revive the rider.
		if(current_state != state.death)
		current_state = state.alive;
	}


	/// <summary>
	/// Clamps to dstMax at or above srcMax and to dstMin at or below srcMin. So when srcMin equals
	/// srcMax, one of those two returns before the division runs.
	/// </summary>
	private float MapInterval(float val, float srcMin, float srcMax, float dstMin, float dstMax)
	{
		if (val >= srcMax) 
		{
			return dstMax;
		} 
		else if (val <= srcMin) 
		{
			return dstMin;
		} 
		else 
		{
			return dstMin + ((val - srcMin) / (srcMax - srcMin) * (dstMax - dstMin));
		}
	}

	public void set_speed_as_being_hit_by_opponent(int s)
	{
		// Added straight to speed with no clamp; a negative value slows the bike.
		current_speed += s;
	}
}
