/*
 * Switches between four store cameras so exactly one is active, each method passing on to the
 * next: Cam1Fun leaves cam2 active, Cam2Fun cam3, Cam3Fun cam4, and Cam4Fun wraps back to cam1.
 */
using UnityEngine;

public class StoreCams : MonoBehaviour {

	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void Cam1Fun()
	{
		cam1.SetActive (false);
		cam2.SetActive (true);
		cam3.SetActive (false);
		cam4.SetActive (false);
	}

	public void Cam2Fun()
	{
		cam1.SetActive (false);
		cam2.SetActive (false);
		cam3.SetActive (true);
		cam4.SetActive (false);
	}

	public void Cam3Fun()
	{
		cam1.SetActive (false);
		cam2.SetActive (false);
		cam3.SetActive (false);
		cam4.SetActive (true);
	}

	public void Cam4Fun()
	{
		cam1.SetActive (true);
		cam2.SetActive (false);
		cam3.SetActive (false);
		cam4.SetActive (false);
	}
}
