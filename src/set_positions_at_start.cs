/*
 * Sets up the race order at the start. After 0.25 seconds it sizes the set_positions arrays for
 * active and eliminated bikes. After 1 second it passes each bike to set_positions in all_bikes
 * order, shows the player's place and counts inactive bikes to give the race number. Both steps
 * run through Invoke, so they happen after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class set_positions_at_start : MonoBehaviour {
	
	public GameObject[] all_bikes;
	int position;
	
	public Text player_pos;
	
	public GameObject obj_with_position_handler_Script;
	
	int current_race;
	
	public GameObject current_race_pallet;
	public Text current_race_num;
	
	// Use this for initialization
	void Start () {
		position = 1;
		
		Invoke ("init_position_Arrays", 0.25f);
		Invoke ("set_positions", 1);
		
		if(PlayerPrefs.GetInt("Knock_out", 0) == 1)
			current_race_pallet.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void init_position_Arrays(){
		obj_with_position_handler_Script.GetComponent<set_positions>().initialize_arrays(gameObject.GetComponent<how_many_enemies>().enemy_count + 1);
		// The eliminated array gets the 12 slots minus the active riders. Example: 10 opponents
		// plus the player leaves 1.
		obj_with_position_handler_Script.GetComponent<set_positions>().initialize_eleminated_bike_array(12 - (gameObject.GetComponent<how_many_enemies>().enemy_count + 1));
	}
	
	void set_positions(){
		for(int i = 0; i < all_bikes.Length; i ++){
			// Active bikes take places 1, 2, 3 and so on in array order.
			if(all_bikes[i].activeInHierarchy){
				obj_with_position_handler_Script.GetComponent<set_positions>().set_positions_at_start_through_func(all_bikes[i]);
				if(all_bikes[i].transform.tag == "Player"){
					player_pos.text = position + "";
				}
				position ++;
			}else{
				obj_with_position_handler_Script.GetComponent<set_positions>().set_positions_of_eleminated_bikes_at_start_through_func(all_bikes[i]);
				// Each inactive bike adds one to the count, so 2 inactive bikes show race 3.
				current_race ++;
			}
		}
		
		current_race_num.text = current_race + 1 + "";
	}
}
