/*
 * Handles collisions for an opponent bike. Entering a trigger tagged race_over_obj counts a lap on
 * the parent's get_covered_laps. Physical collisions, which are ignored for the first 5 seconds,
 * decide which of two riders falls, or shift their speeds. Both bikes are reached through
 * Show_turning_heavy, whose death and play_anim_normal fields drive the fall and recovery there.
 */
using UnityEngine;

public class enemy_colission_detection : MonoBehaviour {

	bool trigger_once, can_collide;

	void Start(){
		trigger_once = true;
		can_collide = false;
		// can_collide stays false for 5 seconds, so contacts at the start are ignored.
		Invoke ("invoked", 5);
	}

	void Update () {
	
	}
	
	void invoked(){
		can_collide = true;
	}

	void OnTriggerEnter(Collider obj) {
		if(obj.transform.tag == "race_over_obj"){
			// trigger_once counts a lap once and then ignores further entries for 2 seconds.
			if(trigger_once){
				trigger_once = false;
				gameObject.transform.parent.GetComponent<get_covered_laps>().lap_completed();
				Invoke("can_collide_again", 2);
			}
		}
    }
	
	void can_collide_again(){
		trigger_once = true;
	}

    void OnCollisionEnter(Collision obj) {
        if (can_collide) {
            if (obj.transform.tag != "Player") {
                if (obj.transform.tag != "road") {
                    if (obj.transform.tag != "stones ") {
                        if (obj.transform.tag != "grass") {
                            // Bike against bike: if either bike is above 20, the faster one falls
                            // and the slower gets +25. Otherwise nobody falls; the faster loses 25
                            // and the slower gains 25. Example: this bike at 30 and the other at
                            // 18, so this bike falls with half-speed recovery and the other gains
                            // 25, with the floor of 5 applied.
                            if (obj.transform.parent.tag == "Opponents") {
                                if (gameObject.GetComponent<Show_turning_heavy>().speed_now() > 20 || obj.transform.GetComponent<Show_turning_heavy>().speed_now() > 20) {
                                    // Equal speeds go to the else branch, so on a tie the other
                                    // bike falls.
                                    if (gameObject.GetComponent<Show_turning_heavy>().speed_now() > obj.transform.GetComponent<Show_turning_heavy>().speed_now()) {
                                        gameObject.transform.FindChild("heavy").GetComponent<Animation>().Play("death");
                                        gameObject.GetComponent<Show_turning_heavy>().death = true;
                                        gameObject.GetComponent<Show_turning_heavy>().play_anim_normal = false;
                                        obj.transform.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(25);
                                    } else {
                                        obj.transform.FindChild("heavy").GetComponent<Animation>().Play("death");
                                        obj.gameObject.GetComponent<Show_turning_heavy>().death = true;
                                        obj.gameObject.GetComponent<Show_turning_heavy>().play_anim_normal = true;
                                        gameObject.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(25);
                                    }
                                } else {
                                    if (gameObject.GetComponent<Show_turning_heavy>().speed_now() > obj.transform.GetComponent<Show_turning_heavy>().speed_now()) {
                                        gameObject.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(-25);
                                        obj.transform.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(25);
                                    } else {
                                        obj.transform.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(-25);
                                        gameObject.GetComponent<Show_turning_heavy>().set_speed_as_hit_by_other_biker(25);
                                    }
                                }
                            } else {
                                // An object that is not an opponent but is tagged Collider knocks
                                // this bike down with normal-speed recovery.
                                if (obj.transform.tag == "Collider") {
                                    gameObject.transform.FindChild("heavy").GetComponent<Animation>().Play("death");
                                    gameObject.GetComponent<Show_turning_heavy>().death = true;
                                    gameObject.GetComponent<Show_turning_heavy>().play_anim_normal = true;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
