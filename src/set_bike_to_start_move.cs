/*
 * Stops this object's hoMove once its local x crosses greater_this_this, then stops checking.
 */
using UnityEngine;

public class set_bike_to_start_move : MonoBehaviour {

	public float greater_this_this;
	
	bool update_needed;
	public bool in_negative_values;

	// Use this for initialization
	void Start () {
		update_needed = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(update_needed){
			// When in_negative_values is true, it waits for x to rise above the threshold; when
			// false, for x to fall below it. Example: with a threshold of -3 and true, the path
			// stops when x goes from -5 past -3.
			if(in_negative_values){
				if(gameObject.transform.localPosition.x > greater_this_this){
					update_needed = false;
					gameObject.GetComponent<hoMove>().ChangeSpeed(0);
				}
			}else{
				if(gameObject.transform.localPosition.x < greater_this_this){
					update_needed = false;
					gameObject.GetComponent<hoMove>().ChangeSpeed(0);
				}
			}
		}
	}
}
