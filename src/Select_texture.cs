using UnityEngine;

public class Select_texture : MonoBehaviour {
	public Texture[] bike;
	public Texture[] biker;
	// Use this for initialization
	void Start () 
	{
		int x = Random.Range(0,5);
		gameObject.transform.FindChild("bike_crb").GetComponent<Renderer>().material.mainTexture = bike[x];
		 x = Random.Range(0,10);
		gameObject.transform.FindChild("biker-v3").GetComponent<Renderer>().material.mainTexture = biker[x];
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void invoked_func()
	{
		Invoke("Start",5f);
	}
}
