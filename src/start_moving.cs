/*
 * Enables Show_turning_heavy on each listed opponent bike when start_movement is called, then asks
 * set_positions on the position handler to update the order 1 second later.
 */
using UnityEngine;

public class start_moving : MonoBehaviour {
	
	public GameObject[] opponents_bikes;
	
	public GameObject position_handler;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void start_movement(){
		for(int i = 0; i < opponents_bikes.Length; i ++){
			opponents_bikes[i].GetComponent<Show_turning_heavy>().enabled = true;
		}
        
		print ("start move");
		Invoke("call_func_to_set_positions", 1);
	}
	
	void call_func_to_set_positions(){
		position_handler.GetComponent<set_positions>().set_positions_func();
	}
}
