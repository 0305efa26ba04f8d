/*
 * Ranks the bikes on a loop track once per second. Each bike's angle around center, measured from
 * the start direction, is combined with its lap and waypoint progress into a score. Scores are
 * sorted high to low into pos, and the player's place is shown in player_pos. Other scripts size
 * and fill the arrays at start, then read results such as the last-placed bike for knock-out
 * elimination.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class set_positions : MonoBehaviour {

	public Transform center;   
	public Transform start;
	public GameObject[] all_bikes ,  eleminated_bikes ;
	public GameObject [] pos ;
	public Text player_pos;
	/// <summary>
	/// Reused each pass and cleared after sorting; Add throws if a bike appears twice in all_bikes.
	/// </summary>
	Dictionary < GameObject , float > dic;
	float angle, factor;
	public bool check;
	int index , index_for_eleminated_bikes;
	int player_position;	
	Vector3 a , b;
	// Use this for initialization
	void Start () 
	{
		// Reference direction from center to start, from which every bike's angle is measured.
		a = start.position - center.position;
		index = 0;
		index_for_eleminated_bikes = 0;
		dic = new Dictionary<GameObject , float>();
	}
			
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void set_positions_func()
	{
		for(int i=0;i<all_bikes.Length;i++)
		{	
			b = all_bikes[i].transform.position - center.position;  
			angle = Vector3.Angle(a, b);
			// Vector3.Angle gives 0 to 180; signing it by the cross product's y and adding 360
			// when negative maps it to 0 to 360, so -90 becomes 270.
			angle = angle*Mathf.Sign(Vector3.Cross(a, b).y);
			if(angle <0)
			{
				angle += 360;
			}
			if(all_bikes[i].transform.tag == "Player")
			{
				// Each completed lap adds 360 degrees, so on lap 2 an angle of 30 gives 390; the
				// player's score multiplies this by the waypoints covered.
				int mul = (all_bikes[i].GetComponent < distance_between_player_position_and_waypoints>().return_current_lap() -1)*360;
				factor = all_bikes[i].GetComponent < distance_between_player_position_and_waypoints>().get_points_covered() 
				* ( angle + mul);
				if(check == true)
				{
				print("player : "+factor+" - "+all_bikes[i].GetComponent < distance_between_player_position_and_waypoints>().get_points_covered()+" - "
				      +angle + " - "+mul);
				}
			}
			else
			{
				// Opponent scores also multiply by the lap count, a factor the player's score
				// lacks.
				int mul =  (all_bikes[i].GetComponent < get_covered_laps >().get_lap_completed() -1)*360;
				factor = all_bikes[i].GetComponent < get_covered_laps > ().get_lap_completed() *
				all_bikes[i].GetComponent < get_covered_waypoints >().get_covered_points() * ( angle + mul);
				if(check == true)
				{
				print("opp : "+factor+" - "+all_bikes[i].GetComponent < get_covered_laps >().get_lap_completed()+" - "
				      +all_bikes[i].GetComponent < get_covered_waypoints >().get_covered_points() +" - "
				      +angle + " - "+mul);
				}
			}
			dic.Add(all_bikes[i] , factor);
			
		}
			IOrderedEnumerable<KeyValuePair < GameObject , float >> dictVar = 
				from pair in dic orderby pair.Value descending select pair;
		int j = 0;
			foreach ( KeyValuePair < GameObject , float > pair in dictVar )
			{
			
				// The highest score takes pos[0], so j+1 is the place shown for the player.
				pos[j] = pair.Key;
			if(pair.Key.transform.tag == "Player")
			{
				player_pos.text = ""+(j+1);
				player_position = j+1;
			}
			
			j++;
			}
		dic.Clear();
		// Reschedules itself, so one call starts a ranking pass every second.
		Invoke("set_positions_func" , 1);
	}

	/// <summary>
	/// Fills pos and all_bikes in call order; initialize_arrays must run first with enough room,
	/// and index is only reset in Start.
	/// </summary>
	public void set_positions_at_start_through_func(GameObject obj)
	{
		pos[index] = obj;
		all_bikes[index] = obj;
		index++;
	}
	
	public void set_positions_of_eleminated_bikes_at_start_through_func(GameObject obj)
	{
		eleminated_bikes[index_for_eleminated_bikes] = obj;
		index_for_eleminated_bikes++;
	}
	
	public void initialize_arrays(int size)
	{
		pos = new GameObject[size];
		all_bikes = new GameObject [size];
	}
	
	public void initialize_eleminated_bike_array(int size)
	{
		eleminated_bikes = new GameObject[size];
	}
	
	public bool either_player_eliminated_or_not()
	{
		// pos ends with the lowest score, so the last entry is the bike about to be eliminated.
		if(pos[pos.Length - 1].transform.tag == "Player"){
			return true;
		}
		return false;
	}
	public string get_eliminated_biker_name()
	{
		return pos[pos.Length - 1].transform.name;
	}
	
	public string get_ist_biker_name()
	{
		return pos[0].transform.name;
	}
	
	public void set_eliminated_bike()
	{
		int bike_num =  pos[pos.Length - 1].GetComponent < get_bike_num >().return_bike_num();
		knock_out_markers.set_eliminated_bike(bike_num);
	}
	
	public  int get_total_bikers_left()
	{
		// Returns the array size set at start, not a count of bikes still racing.
		return pos.Length;
	}
	
	public int get_player_position()
	{
		return player_position;
	}
}
