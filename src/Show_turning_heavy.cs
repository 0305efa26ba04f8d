/*
 * Drives an AI bike rider along a hoMove path. Start rolls this bike's speed, acceleration,
 * braking and sideways-error values from the Vector2 ranges and boosts them for a limited number
 * of riders. Each frame, Update reads the current waypoint from the parent hoMove, then brakes or
 * accelerates through hoMove.ChangeSpeed while leaning the bike and sliding it sideways. When
 * another script sets death, Update stops steering and death_happned slows the bike to zero and
 * plays the recovery animation. play_slow_run_anim then clears death and re-enables the collider.
 */
using UnityEngine;

public class Show_turning_heavy : MonoBehaviour {
	
	public Light brakeLight;
	
	public GameObject anim_obj;	

	public	bool death;
	public  bool play_anim_normal;
	
	GameObject way_point;
	hoMove hm;
	/// <summary>
	/// Each value is rolled once in Start from element 0 of the matching public range.
	/// current_speed is not kept between frames: it is read again from hoMove every frame.
	/// </summary>
	float current_speed, max_speed, accelration, sharp_turn_speed, sharp_turn_de_acceleration, light_turn_speed, light_turn_de_acceleration, percent_error;
	/// <summary>
	/// Only element 0 of each array is used, with x as the lower and y as the upper bound for
	/// Random.Range. Start adds its boosts to these elements in place.
	/// </summary>
	public Vector2[] random_speed, random_acc, random_sharp_speed, random_sharp_de_acc, random_light_speed, random_light_acc, random_error;
	
	float move_x;
	
	/// <summary>
	/// Static, so every instance shares it for the whole session. It counts the riders that got a
	/// boost and stops boosting after 7.
	/// </summary>
	public static int set_2_fast_biker = 0;
	
	void Start(){
		hm = transform.parent.GetComponent<hoMove>();
		cc = GetComponent<CharacterController> ();
		
		movement_in_x = 0;
		// The starting local x is kept as the lane the bike eases back to on straight sections.
		move_x = transform.localPosition.x;
		
		// In knockout mode, the rider whose parent name equals the stored "at_ist" string gets one
		// boost, and up to 7 others get a larger one. Outside knockout, up to 7 riders get a
		// smaller boost. Example: with random_speed[0] = (40,50), a larger knockout boost gives a
		// max_speed between 70 and 85.
		if (PlayerPrefs.GetInt ("Knock_out", 0) == 1) {
			if(PlayerPrefs.GetString("at_ist") == gameObject.transform.parent.name){
				random_speed[0].x += 20;
				random_speed[0].y += 25;
				random_acc[0].x += 8;
				random_acc[0].y += 10;
				random_sharp_speed[0].x += 12;
				random_sharp_speed[0].y += 15;
			}else{
				if(set_2_fast_biker < 7){
					set_2_fast_biker ++;
					random_speed[0].x += 30;
					random_speed[0].y += 35;
					random_acc[0].x += 6;
					random_acc[0].y += 8;
					random_sharp_speed[0].x += 15;
					random_sharp_speed[0].y += 25;
					
					random_light_speed[0].x += 15;
					random_light_speed[0].y += 25;
					random_light_acc[0].x = 10;
					random_light_acc[0].y = 15;
				}
			}
		} else {
			if(set_2_fast_biker < 7){
				set_2_fast_biker ++;
				random_speed[0].x += 10;
				random_speed[0].y += 15;
				random_acc[0].x += 6;
				random_acc[0].y += 8;
				random_sharp_speed[0].x += 10;
				random_sharp_speed[0].y += 12;
				
				random_light_speed[0].x += 12;
				random_light_speed[0].y += 15;
				random_light_acc[0].x = 10;
				random_light_acc[0].y = 15;
			}
		}
		
		max_speed = 		Random.Range(random_speed[0].x, 	random_speed[0].y);
		accelration = 		Random.Range(random_acc[0].x, 		random_acc[0].y);
			
		sharp_turn_speed = 				Random.Range(random_sharp_speed[0].x, 	random_sharp_speed[0].y);
		sharp_turn_de_acceleration = 	Random.Range(random_sharp_de_acc[0].x, 	random_sharp_de_acc[0].y);
		
		light_turn_speed = 				Random.Range(random_light_speed[0].x, 	random_light_speed[0].y);
		light_turn_de_acceleration =	Random.Range(random_light_acc[0].x, 	random_light_acc[0].y);
	
		percent_error = 	Random.Range(random_error[0].x, 	random_error[0].y); 
		
		anim_obj.GetComponent<Animation>().Play ("start_run");
		// The slow run starts only when start_run has finished. play_slow_run_anim also enables
		// the BoxCollider, so the bike cannot be hit before then.
		Invoke ("play_slow_run_anim", anim_obj.GetComponent<Animation> ()["start_run"].length);
	}
	
	void play_slow_run_anim(){
		death = false;
		anim_obj.GetComponent<Animation>().Play ("slow_run");
		gameObject.GetComponent<BoxCollider> ().enabled = true;
	}
	
	void Update(){
		
		// The waypoint name picks the behaviour: l_l and l_r are light turns, s_l and s_r are
		// sharp turns, and any other name is a straight.
		way_point = hm.get_current_way_point();
		current_speed = hm.speed;
		
		if (!death) {
			if (way_point.transform.name == "l_l") {
				// Above the turn speed the bike brakes and the brake light moves toward intensity
				// 4. At or below it, the bike accelerates at twice the rolled rate, so its speed
				// hovers around light_turn_speed.
				if(current_speed > light_turn_speed){
					current_speed -= light_turn_de_acceleration * Time.deltaTime;
					brakeLight.intensity = Mathf.Lerp(brakeLight.intensity, 4, 0.25f);
					hm.ChangeSpeed(current_speed);
				}else{
					current_speed += accelration * 2 * Time.deltaTime;
					hm.ChangeSpeed(current_speed);
				}
				// Slides toward x = 1.25 plus the rolled error and leans to 25 degrees. The
				// right-hand branch mirrors this with a negative x and 360 minus the angle, which
				// LerpAngle treats as a lean the other way.
				movement_in_x = Mathf.Lerp(transform.localPosition.x, 1.25f + percent_error, 1.25f * Time.deltaTime);
				rotation_in_z = Mathf.LerpAngle(transform.localEulerAngles.z, 25, 4 * Time.deltaTime);
				
			}else if (way_point.transform.name == "l_r") {
				if(current_speed > light_turn_speed){
					current_speed -= light_turn_de_acceleration * Time.deltaTime;
					brakeLight.intensity = Mathf.Lerp(brakeLight.intensity, 4, 0.25f);
					hm.ChangeSpeed(current_speed);
				}else{
					current_speed += accelration * 2 * Time.deltaTime;
					hm.ChangeSpeed(current_speed);
				}
				movement_in_x = Mathf.Lerp(transform.localPosition.x, - 1.25f - percent_error, 1.25f * Time.deltaTime);
				rotation_in_z = Mathf.LerpAngle(transform.localEulerAngles.z, 360 - 25, 4 * Time.deltaTime);
				
			}else if (way_point.transform.name == "s_l") {
				if(current_speed > sharp_turn_speed){
					// Sharp turns brake at twice the rolled rate and push the brake light toward
					// 8. They aim for a wider offset of 3.5 and a 45-degree lean.
					current_speed -= sharp_turn_de_acceleration * 2 * Time.deltaTime;
					brakeLight.intensity = Mathf.Lerp(brakeLight.intensity, 8, 0.25f);
					hm.ChangeSpeed(current_speed);
				}else{
					current_speed += accelration * 2 * Time.deltaTime;
					hm.ChangeSpeed(current_speed);
				}
				movement_in_x = Mathf.Lerp(transform.localPosition.x, 3.5f + percent_error, 1.25f * Time.deltaTime);
				rotation_in_z = Mathf.LerpAngle(transform.localEulerAngles.z, 45, 4 * Time.deltaTime);
				
			}else if (way_point.transform.name == "s_r") {
				if(current_speed > sharp_turn_speed){
					current_speed -= sharp_turn_de_acceleration * 2 * Time.deltaTime;
					brakeLight.intensity = Mathf.Lerp(brakeLight.intensity, 8, 0.25f);
					hm.ChangeSpeed(current_speed);
				}else{
					current_speed += accelration * 2 * Time.deltaTime;
					hm.ChangeSpeed(current_speed);
				}
				movement_in_x = Mathf.Lerp(transform.localPosition.x, - 3.5f - percent_error, 1.25f * Time.deltaTime);
				rotation_in_z = Mathf.LerpAngle(transform.localEulerAngles.z, 360 - 45, 4 * Time.deltaTime);
				
			}else{
				// On straights the speed only rises, up to max_speed. No braking happens here, so
				// a bike already above max_speed keeps its speed.
				if(current_speed < max_speed){
					current_speed += accelration * 2 * Time.deltaTime;
					hm.ChangeSpeed(current_speed);
				}
				
				brakeLight.intensity = Mathf.Lerp(brakeLight.intensity, 0, 0.1f);
				// The small 0.5 factor eases the bike back to its starting lane over several
				// seconds.
				movement_in_x = Mathf.Lerp(transform.localPosition.x, move_x, 0.5f * Time.deltaTime);
				rotation_in_z = Mathf.LerpAngle(transform.localEulerAngles.z, 0, 4 * Time.deltaTime);
			}
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, rotation_in_z);
			transform.localPosition = new Vector3(movement_in_x, transform.localPosition.y, transform.localPosition.z);
		} else {
			// While dead, the bike is levelled and its collider disabled every frame, until
			// play_slow_run_anim turns it back on.
			transform.localEulerAngles = Vector3.zero;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			death_happned();
		}
	}
	
	void death_happned(){
		// Slows at twice the sharp-turn braking rate until the speed reaches zero or below, then
		// holds hoMove at 0.
		if(current_speed > 0){
			current_speed -= sharp_turn_de_acceleration * 2 * Time.deltaTime;
			hm.ChangeSpeed(current_speed);
		}else{
			hm.ChangeSpeed(0);
			// Checking whether the clip is enabled keeps it from restarting every frame while it
			// plays. When play_anim_normal is false, the clip runs at half speed, so the Invoke
			// delay is doubled to match.
			if(!anim_obj.GetComponent<Animation>()["back_to_bike"].enabled){
				if(play_anim_normal == true){
					anim_obj.GetComponent<Animation>() ["back_to_bike"].speed = 1.0f;
					anim_obj.GetComponent<Animation> ().Play ("back_to_bike");
					Invoke ("play_slow_run_anim", anim_obj.GetComponent<Animation> ()["back_to_bike"].length);
				}else{
					anim_obj.GetComponent<Animation>() ["back_to_bike"].speed = 0.5f;
					anim_obj.GetComponent<Animation> ().Play ("back_to_bike");
					Invoke ("play_slow_run_anim", anim_obj.GetComponent<Animation> ()["back_to_bike"].length * 2);
				}
			}
		}
	}
		
	/// <summary>
	/// Returns the speed read in the last Update. It is not refreshed while this component is
	/// disabled.
	/// </summary>
	public float speed_now(){
		return current_speed;
	}
	
	/// <summary>
	/// Adds s to hoMove's speed unless the speed minus |s| would be 5 or less; in that case the
	/// speed is set to 5. Example: speed 28 gives 28 - 25 = 3 for both s = 25 and s = -25, so the
	/// speed becomes 5. Speed 40 with s = 25 becomes 65.
	/// </summary>
	public void set_speed_as_hit_by_other_biker(int s){
		if (hm.speed - Mathf.Abs (s) > 5) {
			hm.speed += s;
		} else {
			hm.speed = 5;
		}
	}
	
	float movement_in_x, rotation_in_z;
	
	private CharacterController cc;
}
