/*
 * Makes a bike's root chase a separate hoMove path object. When the path object passes it on x,
 * the path's speed is set to 0 and the child Bike's Show_turning_heavy is enabled. From then on,
 * the root eases toward the path's position and rotation every frame.
 */
using UnityEngine;

public class follow_homove_obj : MonoBehaviour {
	
	public GameObject homove_to_follow;
	
	CharacterController cc;
	hoMove hm;
	
	bool start_move;
	
	public int bike_num;

	void Start(){
    	hm = homove_to_follow.GetComponent<hoMove>();
		start_move = false;
	}


	void Update () {
		// Only x is compared, and start_move makes this fire once.
		if (homove_to_follow.transform.position.x > transform.position.x && !start_move) {
			hm.ChangeSpeed(0);
			start_move = true;
			transform.FindChild ("Bike").GetComponent<Show_turning_heavy> ().enabled = true;
		}
		if (start_move) {
			transform.eulerAngles = new Vector3(Mathf.LerpAngle(transform.eulerAngles.x, homove_to_follow.transform.eulerAngles.x, 2 * Time.deltaTime), Mathf.LerpAngle (transform.eulerAngles.y, homove_to_follow.transform.eulerAngles.y, 2 * Time.deltaTime), Mathf.LerpAngle(transform.eulerAngles.z, homove_to_follow.transform.eulerAngles.z, 2 * Time.deltaTime));
			// y is copied exactly, so the bike stays at the path's height while x and z lag behind
			// at rate 3.
			transform.position = new Vector3(Mathf.Lerp (transform.position.x, homove_to_follow.transform.position.x, 3 * Time.deltaTime), homove_to_follow.transform.position.y, Mathf.Lerp (transform.position.z, homove_to_follow.transform.position.z, 3 * Time.deltaTime));
		}
	}
	
	public int get_bike_num(){
		return bike_num;
	}
}
