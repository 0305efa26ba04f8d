/*
 * Moves the object one unit toward -x once as it enters a trigger tagged SideRight.
 * Nothing moves it back, so the shift remains.
 */
using UnityEngine;

public class SideWay_2 : MonoBehaviour {

	private bool sideRightEntered;

	private Vector3 tempL;


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( sideRightEntered == true)
		{
			tempL = transform.position;
			tempL.x = tempL.x - 1f;
			transform.position = tempL;
			sideRightEntered = false;
			
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "SideRight")
		{
			sideRightEntered = true;
		}
	}
	
	
	void  OnTriggerExit (Collider coll )
	{  
		if(coll.gameObject.tag == "SideRight")
		{
			sideRightEntered = false;
		}
	}
}
