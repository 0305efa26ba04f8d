/*
 * Shifts an object sideways once it enters a trigger tagged SideLeft or SideRight, then shifts
 * it back later.
 */
using UnityEngine;

public class SideWayColliderScriptXN : MonoBehaviour {

	private bool some2;
	private bool some3;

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
		if( some2 == true)
		{
			tempL = transform.position;
			tempL.x = tempL.x - 1f;
			transform.position = tempL;
			
			Invoke("LeftReturn",5f);
			some2 = false;
		}
		
		if( some3 == true)
		{
			tempF = transform.position;
			tempF.x = tempF.x + 1f;
			transform.position = tempF;
			
			Invoke("RightReturn",5f);
			some3 = false;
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
			some2 = true;
		}
		
		if(col.gameObject.tag == "SideRight")
		{
			some3 = true;
		}
	}
	
	
	void  OnTriggerExit (Collider coll )
	{  
		if(coll.gameObject.tag == "SideLeft")
		{
			some2 = false;
		}
		
		if(coll.gameObject.tag == "SideRight")
		{
			some3 = false;
		}
	}
}
