/*
 * Applies the bike chosen under the PlayerPrefs key "Play_with_bike" to the rider. It picks
 * matching textures for the bike and biker meshes and sets speed, acceleration and turn values for
 * that choice. In Awake it copies these and the inspector-set grass, stone and brake values into
 * the parent's player_movement.
 */
using UnityEngine;

public class bike_attributes : MonoBehaviour {

	public int health , max_speed , speed_at_grass , speed_at_strones , acceleration , turn_angle , normal_break_power , skid_break_power;
	public GameObject bike_obj , biker_obj;
	public Texture [] bike , biker;
	
	public void Awake () 
	{
		// With no saved choice n is 0; n indexes both texture arrays, so bike and biker must each
		// hold at least n+1 entries.
		int n = PlayerPrefs.GetInt("Play_with_bike" , 0);

		bike_obj.GetComponent<Renderer>().material.mainTexture = bike[n];
		biker_obj.GetComponent<Renderer>().material.mainTexture = biker[n];

		// Only indices 0 to 4 have preset values, and any other index keeps the inspector values.
		if(n==0)
		{
			max_speed = 70;
			acceleration = 7;
			turn_angle = 60;
		}
		else if(n==1)
		{
			max_speed = 85;
			acceleration = 9;
			turn_angle = 75;
		}
		else if(n==2)
		{
			max_speed = 110;
			acceleration = 10;
			turn_angle = 90;
		}
		else if(n==3)
		{
			max_speed = 125;
			acceleration = 12;
			turn_angle = 100;
		}
		else if(n==4)
		{
			max_speed = 150;
			acceleration = 14;
			turn_angle = 110;
		}
		// Each assignment looks up player_movement on the parent again, so the parent object must
		// carry that component.
		transform.parent.GetComponent<player_movement>().max_speed = max_speed;
		transform.parent.GetComponent<player_movement>().max_turn_angle = turn_angle;
		transform.parent.GetComponent<player_movement>().max_speed_at_grass = speed_at_grass;
		transform.parent.GetComponent<player_movement>().max_speed_at_stones = speed_at_strones;
		transform.parent.GetComponent<player_movement>().max_acceleration = acceleration;
		transform.parent.GetComponent<player_movement>().break_power = normal_break_power;
		transform.parent.GetComponent<player_movement>().skid_break_intensity = skid_break_power;
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
