/*
 * Holds text references for star and checkpoint counts and, through race_over_anim, plays the
 * stop_run clip on anim_obj.
 */
using UnityEngine;
using UnityEngine.UI;
public class play_animations : MonoBehaviour {
	public GameObject anim_obj;
	bool check_point_objective_status,Star_objective_status;
	public Text star_collected_text,total_star_text,checkbox_collected_text,total_checkbox_text;

	void Start ()
	{
	
	}

	void Update () 
	{

	}

	public void race_over_anim()
	{
		anim_obj.GetComponent<Animation>().Play("stop_run");
	}
}
