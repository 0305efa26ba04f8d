/*
 * Once as this object enters a SideLeft or SideRight trigger, it is pushed one unit along x
 * and speedChange is set to 3; Invoke restores 23 three seconds later and pushes it back five
 * seconds later.
 */
using UnityEngine;

public class SideWayColliderScriptCar_021 : MonoBehaviour
{
	bool sideLeftEntered;
	bool sideRightEntered;
	Vector3 tempL;
	Vector3 tempF;
	Vector3 tempL1;
	Vector3 tempF1;

	public hoMove speedChange;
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
			speedChange.ChangeSpeed (3);
			Invoke ("SpeedRetainer", 3f);
			transform.position = tempL;
			Invoke ("LeftReturn", 5);
			sideLeftEntered = false;
		}
		if (sideRightEntered) {

			tempF = transform.position;
			tempF.x--;
			speedChange.ChangeSpeed (3);
			Invoke ("SpeedRetainer", 3f);
			transform.position = tempF;
			Invoke ("RightReturn", 5f);
			sideRightEntered = false;

		}
	}

	void SpeedRetainer ()
	{
		speedChange.ChangeSpeed (23);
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
		tempF1.x++;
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
	/// Exiting only stops new pushes; pending Invoke calls still run.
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
