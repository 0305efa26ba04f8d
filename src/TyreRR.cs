/*
 * Controls a dust particle system through collisions. Emission starts switched off, and it is
 * turned off again whenever this object begins touching a collider tagged Player, and back on
 * when that contact ends.
 */
using UnityEngine;

public class TyreRR : MonoBehaviour {

	public GameObject dust;
	// Use this for initialization
	void Start () {
 		dust.GetComponent<ParticleSystem>().enableEmission = false;
}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionExit(Collision col)
	{
		if (col.gameObject.tag == "Player") 
		{
			print ("nothing");

			dust.GetComponent<ParticleSystem>().enableEmission = true;
		}

	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Player") 
		{
			print ("some");

			dust.GetComponent<ParticleSystem>().enableEmission = false;
		}
	}
}
