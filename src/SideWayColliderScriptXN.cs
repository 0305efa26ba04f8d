/*
 * Shifts an object sideways once it enters a trigger tagged SideLeft or SideRight, then shifts
 * it back later.
 */
using UnityEngine;

public class SideWayColliderScriptXN : MonoBehaviour {

	private bool sideLeftEntered;
	private bool sideRightEntered;

	private Vector3 tempL;
	private Vector3 tempF;

	private Vector3 tempL1;
	private Vector3 tempF1;


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Entering SideLeft moves the object one unit toward -x once and schedules LeftReturn
		// five seconds later, which moves it one unit back. SideRight works the same way toward +x.
		if( sideLeftEntered == true)
		{
			tempL = transform.position;
			tempL.x = tempL.x - 1f;
			transform.position = tempL;
			
			Invoke("LeftReturn",5f);
			sideLeftEntered = false;
		}
		
		if( sideRightEntered == true)
		{
			tempF = transform.position;
			tempF.x = tempF.x + 1f;
			transform.position = tempF;
			
			Invoke("RightReturn",5f);
			sideRightEntered = false;
		}
	}

	void LeftReturn()
	{
		tempL1 = transform.position;
		tempL1.x = tempL1.x + 1f;
		transform.position = tempL1;
	}

	void RightReturn()
	{
		tempF1 = transform.position;
		tempF1.x = tempF1.x - 1f;
		transform.position = tempF1;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "SideLeft")
		{
			sideLeftEntered = true;
		}
		
		if(col.gameObject.tag == "SideRight")
		{
			sideRightEntered = true;
		}
	}
	
	
	void  OnTriggerExit (Collider coll )
	{  
		if(coll.gameObject.tag == "SideLeft")
		{
			sideLeftEntered = false;
		}
		
		if(coll.gameObject.tag == "SideRight")
		{
			sideRightEntered = false;
		}
	}
}
