/*
 * Tracks one racer's place among the bikes and, for the player, shows it on a label. Each frame
 * every other active bike within 100 units is tested against this object's facing, and pos changes
 * only when a bike crosses from one side to the other. Driving the wrong way switches the player
 * to a one-time correction.
 */
using UnityEngine;

public class determine_position : MonoBehaviour {

	public GameObject[] bike;
	/// <summary>
	/// True where this racer is counted as ahead of that bike, indexed like bike.
	/// </summary>
	public bool[] i_am_fd_to_bike;
	public int this_gameobject_at;
	private int pos;
	private Vector3 forward;
	private Vector3 toOther; 
	public GameObject gameobjest_with_position_determiner_script;
	private how_many_enemies hme;
	private distance_between_player_position_and_waypoints right_way_or_not;

	bool set_position_at_parent_object;
	GameObject player;
	public bool is_player;
	public UnityEngine.UI.Text Determine_player_position_in_canvas;
	public bool live_update_reqq;
	public GameObject live_update_prefeb;
	public GameObject live_update_prefeb_parent;
	bool call_wrong_way_position_invertor_function_once;

	void Start () 
    {
		if(!is_player)
			hme = transform.parent.gameObject.GetComponent<how_many_enemies>();
		else
		{
			hme = gameobjest_with_position_determiner_script.transform.GetComponent<how_many_enemies>();
			right_way_or_not = gameObject.GetComponent<distance_between_player_position_and_waypoints>();
		}
		set_position_at_parent_object = false;
		player = GameObject.FindWithTag ("Player");
		call_wrong_way_position_invertor_function_once = false;
	}

	void Update () 
    {
		for(int i=0;i<bike.Length;i++)
		{
			//if the bike object is active in hierarchy and the gameobject is not same as it and distance is less than 100, then ->
			if(bike [i].gameObject.activeInHierarchy){
				if (this_gameobject_at != i && Vector3.Distance (this.transform.position, bike [i].transform.position) <= 100) {
					forward = transform.TransformDirection (Vector3.forward);
					toOther = bike [i].transform.position - transform.position;
					if (is_player) {
						if (right_way_or_not.direction ()) {
							call_wrong_way_position_invertor_function_once = false;
							check_crossing (i);
						} else {
							// While facing the wrong way, only a bike more than 5 units ahead
							// along the facing that was counted as behind changes pos, raising it
							// by one.
							if (Vector3.Dot (forward, toOther) > 5f && i_am_fd_to_bike [i] == true) {
								pos++;
								i_am_fd_to_bike [i] = false;
							}
							// Cleared each time the direction test passes, so the correction runs
							// once per wrong-way stretch.
							if (!call_wrong_way_position_invertor_function_once) {
								call_wrong_way_position_invertor_function_once = true;
								call_once_after_wrongway ();
							}
						}
					} else {
						check_crossing (i);
					}
				}
			}
		}
		// The label is left alone until set_position_at_start has run.
		if (set_position_at_parent_object && is_player == true) {
			Determine_player_position_in_canvas.text = "" + pos;
		}
	}

	void check_crossing(int i)
	{
		// Since forward has length 1, the dot is the distance along the facing; the band from 0 to
		// 5 changes nothing, so side-by-side bikes do not make pos flicker. Example: pos 3 and a
		// leading bike drops to dot -1, so pos becomes 2.
		if (Vector3.Dot (forward, toOther) < 0) {
			if (i_am_fd_to_bike [i] == false) {
				pos--;
				i_am_fd_to_bike [i] = true;
				if (live_update_reqq)
					show_live_update (i);
			}
		} else {
			if (Vector3.Dot (forward, toOther) > 5f && i_am_fd_to_bike [i] == true) {
				pos++;
				i_am_fd_to_bike [i] = false;
			}
		}
	}

	void show_live_update(int i)
	{
		GameObject report = Instantiate<GameObject> (live_update_prefeb);
		report.transform.SetParent (live_update_prefeb_parent.transform, false);
		// The distance to the player is only shown when neither bike is the player.
		if (gameObject.tag != "Player" && bike [i].transform.tag != "Player") {
			int distance = (int)Vector3.Distance (player.transform.position, gameObject.transform.position);
			report.GetComponent<Cross_Status_report> ().set_param (gameObject.name, bike [i].transform.name, "" + distance);
		} else {
			report.GetComponent<Cross_Status_report> ().set_param (gameObject.name, bike [i].transform.name, "");
		}
	}

	public void set_position_at_start(int position)
	{
		set_position_at_parent_object = true;
		pos = position;
	}

	void call_once_after_wrongway()
	{
		// For each bike counted as behind this racer that now lies behind its reversed facing, pos
		// rises by one and the flag clears; nothing happens at pos 12.
		if (pos != 12) {
			for (int i = 0; i < bike.Length; i++) {
				if (this_gameobject_at != i && i_am_fd_to_bike [i]) {
					forward = transform.TransformDirection (Vector3.forward);
					toOther = bike [i].transform.position - transform.position;
					if (Vector3.Dot (forward, toOther) < 0) {
						pos++;
						i_am_fd_to_bike [i] = false;
					}
				}
			}
		}
	}
}
