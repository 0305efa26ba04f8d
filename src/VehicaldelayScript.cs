/*
 * Activates truck2 6.8 seconds and truck3 13.5 seconds after the first frame. Update queues both
 * calls on every frame, and later activations leave the trucks active.
 */
using UnityEngine;

public class VehicaldelayScript : MonoBehaviour {

	public GameObject truck2;
	public GameObject truck3;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		Invoke ("Truck2Invo" , 6.8f);

		Invoke ("Truck3Invo" , 13.5f);
	}

	void Truck2Invo()
	{
		truck2.SetActive (true);
	}

	void Truck3Invo()
	{
		truck3.SetActive (true);
	}
}
