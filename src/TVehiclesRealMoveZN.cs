/*
 * Pushes a traffic vehicle along world z, toward -z inside a Boxraycast trigger and toward +z
 * inside a Boxraycast2 trigger, 2.8 units once on entering. Leaving either trigger reactivates
 * colliderOne and colliderTwo.
 */
using UnityEngine;

public class TVehiclesRealMoveZN : MonoBehaviour {
	
	public bool some;
	public bool some1;
	
	
	private Vector3 temp ;
	private float temp2;
	private Vector3 temp3;
	
	public GameObject colliderOne;
	public GameObject colliderTwo;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(some == true)
		{
			temp = transform.position;
			temp.z -= (2.8f);
			transform.position = temp;
			some = false;
		}
		
		if (some1 == true) {
			temp = transform.position;
			temp.z += (2.8f);
			transform.position = temp;
			some1 = false;
		}
	}

	void ReturnMove()
	{
		// Sets local x to temp2 minus 1.6. Nothing in this class assigns temp2, so it stays 0 and
		// the vehicle lands at local x -1.6.
		temp3 = transform.localPosition;
		temp3.x = temp2 - 1.6f;
		transform.localPosition = temp3;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Boxraycast")
		{
			// The side test uses local x even though the push is along z. A vehicle at local x 2
			// or less takes the -z push, and one at 2 or more takes the +z push.
			if(transform.localPosition.x <= 2f)
			{
				some = true;
			}
		}
		
		if(col.gameObject.tag == "Boxraycast2")
		{
			if(transform.localPosition.x >= 2f)
			{
				some1 = true;
			}
		}
	}
	
	
	void  OnTriggerExit (Collider coll )
	{  
		if(coll.gameObject.tag == "Boxraycast")
		{
			some = false;
			colliderOne.SetActive(true);
			colliderTwo.SetActive(true);
		}
		
		if(coll.gameObject.tag == "Boxraycast2")
		{
			some1 = false;
			colliderOne.SetActive(true);
			colliderTwo.SetActive(true);
		}
	}
}
