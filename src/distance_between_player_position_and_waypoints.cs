using UnityEngine;
using UnityEngine.UI;

public class distance_between_player_position_and_waypoints : MonoBehaviour {
	public GameObject waypoint_parent;			//waypoints objects parent
	public GameObject wrong_way;				//wrong way obj
	public GameObject cam_handler;				//camera object
	public GameObject race_over_obj;			//race over panel
	public GameObject left_turn_45,right_turn_45,left_turn_90,right_turn_90,left_turn_180,right_turn_180;
	public GameObject current_waypoint;			//current waypoint
	public int threshold;						//tell the location to check where ai bot or player is
	public int current_lap;						//to determine if the player has completed any lap or not
	public int total_laps;						//laps to be covered, depending on race mode
	public int points_covered = 0;				//total waypoints covereds
	bool right_direcion;						//to determine if the player is moving in right way or not
	public int current;							//current waypoint
	public int total_waypoints;					//total waypoints
	public int points_to_cover;					//to check if 90% of road has been covered or not 
	bool invoked_one_time = false;				//if wrong way time is one and then right way then time with wrong way shouldnot make wrong way visible again
	
	bool in_45dgree_turn_left = false, in_45dgree_turn_right = false, in_90dgree_turn_left = false, in_90dgree_turn_right = false, in_180dgree_turn_left =  false, in_180dgree_turn_right = false;

	player_movement pm;							//player object
	int laps_completed;							//real laps computing the corners that have been covered
	public Text current_lap_text;				//laps text
	public bool show_turn_indigator;			//should we show turnt indicator or not

	public static distance_between_player_position_and_waypoints instance;			// instance
	
	void Start () {
		instance = this;
		current = 1;
		points_covered = 0;
		total_waypoints = waypoint_parent.transform.childCount;
		invoked_one_time = false;
		pm = this.gameObject.GetComponent<player_movement> ();
		points_to_cover = (int)(total_waypoints / 100f * 90f);
		laps_completed = 0;
		current_lap = 0;
		total_laps = PlayerPrefs.GetInt ("Laps", 2);
	}
	
	// Update is called once per frame
	void Update () {
		current_waypoint = waypoint_parent.transform.GetChild (current).gameObject;

		
		//to check that if the nearing road point or default road point or a far way from any waypoint
		if (current > 68 && current <93) {
			threshold = 150;
		} else {
			threshold = 35;
		}

		//determining that player is either moving in right direcion or not
		if (Vector3.Distance (transform.position, waypoint_parent.transform.GetChild (current).position) < threshold) {
			if (Vector3.Angle (transform.forward, waypoint_parent.transform.GetChild (current).forward) < 89f) {
				points_covered++;

				current++;
				current %= total_waypoints;
				right_direcion = true;
			}
			CancelInvoke ("invoked_func_to_calculate_distance");
			invoked_one_time = false;
		} else if (Vector3.Angle (transform.forward, waypoint_parent.transform.GetChild (current).forward) > 90f) {
			if (Vector3.Distance (transform.position, waypoint_parent.transform.GetChild (current).position) < threshold * 2) {
				current--;
				if (current == -1) {
					current = total_waypoints - 1;
				}
				if (points_covered > 0) {
					points_covered--;
				}
				right_direcion = false;
				CancelInvoke ("invoked_func_to_calculate_distance");
				invoked_one_time = false;
			} else {
				invoked_func_to_calculate_distance ();
			}

		} else {
			wrong_way.SetActive (false);
			if (!invoked_one_time) {
				invoked_one_time = true;
				Invoke ("invoked_func_to_calculate_distance", 1.5f);
			}
		}
		//turn on wrong way isndigator is s=moving wrong way
		if (!pm.is_player_dead ()) {
			if (right_direcion) {
				wrong_way.SetActive (false);
			} else {
				wrong_way.SetActive (true);
			}
		}

		//determining the turns and enabling disabling turn indicators
		if (show_turn_indigator) {
			if (right_direcion) {
				//45 degree right turn
				if (current > 11 && current < 22 || current > 67 && current < 72) {
					if (!in_45dgree_turn_right) {
						in_45dgree_turn_right = true;
						right_turn_45.SetActive (true);
					}
				} else {
					if (in_45dgree_turn_right) {
						in_45dgree_turn_right = false;
						right_turn_45.SetActive (false);
					}
				}
			
				//45 degree left turn
				if ((current > 32 && current < 35) || (current > 53 && current < 56) || (current > 61 && current < 64) || (current > 160 && current < 163)) {
					if (!in_45dgree_turn_left) {
						in_45dgree_turn_left = true;
						left_turn_45.SetActive (true);
					}
				} else {
					if (in_45dgree_turn_left) {
						in_45dgree_turn_left = false;
						left_turn_45.SetActive (false);
					}
				}
				//90 degree right turn
				if(current > 40 && current <45 || current > 46 && current <52 || current > 81 && current <89 || (current > 157 && current <160)){
					if(!in_90dgree_turn_right){
						in_90dgree_turn_right = true;
						right_turn_90.SetActive(true);
					}
				}else{
					if(in_90dgree_turn_right){
						in_90dgree_turn_right = false;
						right_turn_90.SetActive(false);
					}
				}
				//90 degree left turn
				if(current > 27 && current <31 || current > 74 && current <77 || current > 134 && current <138 || current > 140 && current <144 || current > 167 && current <178){
					if(!in_90dgree_turn_left){
						in_90dgree_turn_left = true;
						left_turn_90.SetActive(true);
					}
				}else{
					if(in_90dgree_turn_left){
						in_90dgree_turn_left = false;
						left_turn_90.SetActive(false);
					}
				}
				//180 degree right turn
				if(current > 100 && current <108 || current > 146 && current <154 || current > 188 && current <201){
					if(!in_180dgree_turn_right){
						in_180dgree_turn_right = true;
						right_turn_180.SetActive(true);
					}
				}else{
					if(in_180dgree_turn_right){
						in_180dgree_turn_right = false;
						right_turn_180.SetActive(false);
					}
				}
				//180 degree left turn
				if(current > 112 && current <117){
					if(!in_180dgree_turn_left){
						in_180dgree_turn_left = true;
						left_turn_180.SetActive(true);
					}
				}else{
					if(in_180dgree_turn_left){
						in_180dgree_turn_left = false;
						left_turn_180.SetActive(false);
					}
				}
			} else {
				in_45dgree_turn_left = false;
				in_45dgree_turn_right = false;
				in_90dgree_turn_left = false;
				in_90dgree_turn_right = false;
				in_180dgree_turn_left = false;
				in_180dgree_turn_right = false;


				left_turn_45.SetActive (false);
				right_turn_45.SetActive (false);
				left_turn_90.SetActive (false);
				right_turn_90.SetActive (false);
				right_turn_180.SetActive (false);
				left_turn_180.SetActive (false);
			}
		}
	}
	//snapping to the closest waypoint when the player has drifted away from the current one
	void invoked_func_to_calculate_distance(){
		if (pm.current_speed > 5) {
			float temp = 1000f;
			//if very far from road then change waypoint to closest waypoint, so as tomove normally as per the road on the next frame
			for (int i = 0; i < total_waypoints; i++) {
				if (Vector3.Distance (transform.position, waypoint_parent.transform.GetChild (i).position) < temp) {
					temp = Vector3.Distance (transform.position, waypoint_parent.transform.GetChild (i).position);
					current = i;
				}
			}
		}
	}
	//return wrpoint
	public int get_waypoint(){
		return current;
	}
	//return position accoridng to the waypoint
	public Vector3 get_position(){
		return waypoint_parent.transform.GetChild (current).position;

	}
	//return roation accoridng to the waypoint
	public Vector3 get_rotation(){
		return waypoint_parent.transform.GetChild (current).localEulerAngles;
	}
	//rerun direcion
	public bool direction(){
		return right_direcion;
	}
	//return covered points weighted by the current lap
	public int get_points_covered(){
		return points_covered * current_lap;
	}
	//if lap has completed or not 
	public bool is_lap_completed(){
		if (points_covered > points_to_cover + total_waypoints * (current_lap - 1)) {
			return true;
		}
		return false;
	}
	public void lap_completed(){
		points_covered = total_waypoints * current_lap;
		laps_completed++;
		current_lap++;
		current_lap_text.text = "" + current_lap;
	}
	public bool either_covered_all_laps(){
		if (laps_completed >= total_laps) {
			return true;
		} else {
			return false;
		}
	}
	public int return_current_lap(){
		return current_lap;
	}
	public void race_start(){
		current_lap++;
	}
	public void moving_wrong_way(){
		current_lap--;
	}
}
