/*
 * Whenever the renderer becomes enabled, it is disabled two seconds later. The once flag stops
 * repeat scheduling while a hide is pending, and the Invoke string must match makefalse.
 */
using UnityEngine;

public class meshRendFalse : MonoBehaviour {

	bool once = false;

	// Use this for initialization               
	void Start () {
		once = false;     
	}


	// Update is called once per frame
	void Update () 
	{

		if (gameObject.GetComponent<Renderer>().enabled &&! once)
		{
			Invoke ("makefalse", 2f);
			once = true;
		}
		
	}
	void makefalse()
	{
		gameObject.GetComponent<Renderer>().enabled = false;
		once = false;
	}
}
