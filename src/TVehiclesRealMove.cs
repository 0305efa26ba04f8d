/*
 * Pushes a traffic vehicle sideways along world x, 2.8 units once, as it enters a Boxraycast or
 * Boxraycast2 trigger. Which side of local x = 2 the vehicle is on decides whether the push happens.
 */
using UnityEngine;

public class TVehiclesRealMove : MonoBehaviour {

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
			temp.x -= (2.8f);
			transform.position = temp;
			some = false;
		}

		if (some1 == true) {
			temp = transform.position;
			temp.x += (2.8f);
			transform.position = temp;
			some1 = false;
		}
	}

	void ReturnMove()
	{
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Boxraycast")
		{
			// A vehicle at exactly local x 2 passes both tests, so in that case the trigger's tag
			// alone decides the direction.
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
			// Leaving either trigger turns colliderOne and colliderTwo back on.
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
