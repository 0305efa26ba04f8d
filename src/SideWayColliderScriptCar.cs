/*
 * A SideLeft trigger nudges this object +1 on x and a SideRight trigger nudges it −1 on z, once
 * on entering, with speed1 set to 3; Invoke restores 25 after three seconds and reverses
 * each nudge on the same axis after five.
 */
using UnityEngine;

public class SideWayColliderScriptCar : MonoBehaviour
{
	bool sideLeftEntered;
	bool sideRightEntered;
	Vector3 tempL;
	Vector3 tempF;
	Vector3 tempL1;
	Vector3 tempF1;
	public hoMove speed1;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (sideLeftEntered) {
			
			tempL = transform.position;
			tempL.x++;
			speed1.ChangeSpeed (3);
			Invoke ("SpeedRetainFun", 3f);
			transform.position = tempL;
			Invoke ("LeftReturn", 5);
			sideLeftEntered = false;
		}
		if (sideRightEntered) {
			
			tempF = transform.position;
			// The right-side nudge moves along z, and RightReturn adds the unit back on z.
			tempF.z--;
			speed1.ChangeSpeed (3);
			Invoke ("SpeedRetainFun", 3f);
			transform.position = tempF;
			Invoke ("RightReturn", 5f);
			sideRightEntered = false;
			
		}
	}

	void SpeedRetainFun ()
	{
		speed1.ChangeSpeed (25);
	}
	
	void LeftReturn ()
	{
		tempL1 = transform.position;
		tempL1.x--;
		transform.position = tempL1;
	}
	
	void RightReturn ()
	{
		tempF1 = transform.position;
		tempF1.z++;
		transform.position = tempF1;
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "SideLeft") {
			sideLeftEntered = true;
		}
		
		if (col.gameObject.tag == "SideRight") {
			sideRightEntered = true;
		}
		
	}
	
	/// <summary>
	/// Exit only stops new nudges.
	/// </summary>
	void OnTriggerExit (Collider coll)
	{
		if (coll.gameObject.tag == "SideLeft") {
			sideLeftEntered = false;
			
		}
		if (coll.gameObject.tag == "SideRight") {
			sideRightEntered = false;
		}
	}




	





	
}
