/*
 * Ranks the player and the opponents by waypoints covered, highest first, into pos. Start ranks
 * once at startup without updating the text. Once set_positionssssss is called, it re-ranks, shows
 * the player's place, and reschedules itself every 0.5 seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class position_determiner : MonoBehaviour {

	public GameObject[] opponents;
	public GameObject player;
	
	public Text player_pos;
	
	Dictionary<GameObject, int> dic;
	
	public GameObject[] pos;
	
	// Use this for initialization
	void Start () {
		// Sized for enemy_count opponents plus the player, so it must hold every bike added to
		// dic.
		pos = new GameObject[gameObject.GetComponent<how_many_enemies>().enemy_count + 1];
		dic = new Dictionary<GameObject, int>();
		
		for(int i = 0; i < opponents.Length; i ++){
			if(!knock_out_markers.get_flag_At(i))
				dic.Add(opponents[i], opponents[i].GetComponent<get_covered_waypoints>().get_covered_points());
		}
		
		dic.Add(player, player.GetComponent<distance_between_player_position_and_waypoints>().get_points_covered());
		
		// Sorted by covered count, highest first, so pos[0] is the leader.
		var items = from pair in dic
                    orderby pair.Value descending
                    select pair;
		int c = 0;
		
		 foreach (KeyValuePair<GameObject, int> pair in items){
			pos[c] = pair.Key;
			c ++;
		}
		
		// Emptied so set_positionssssss can refill it; Add throws if a key is already present.
		dic.Clear();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void set_positionssssss(){
		for(int i = 0; i < opponents.Length; i ++){
			// Unlike Start, which checks the eliminated flags, this ranks only opponents active in
			// the hierarchy.
			if(opponents[i].activeInHierarchy){
				dic.Add(opponents[i], opponents[i].GetComponent<get_covered_waypoints>().get_covered_points());
			}
		}
		dic.Add(player, player.GetComponent<distance_between_player_position_and_waypoints>().get_points_covered());
		
		var items = from pair in dic
                    orderby pair.Value descending
                    select pair;
		int c = 0;
		
		 foreach (KeyValuePair<GameObject, int> pair in items){
			pos[c] = pair.Key;
			if(pair.Key.transform.tag == "Player"){
				// The place is the index plus one, so the third entry shows "3".
				player_pos.text = c + 1 + "";
			}
			c ++;
		}
		dic.Clear();
		
		Invoke ("set_positionssssss", 0.5f);
	}
}
