/*
 * Loops the attached EllipsoidParticleEmitter: it emits for 3 seconds, stops for 1 second, then
 * repeats.
 */
using UnityEngine;

public class SandStromScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SandStorm1fun();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SandStorm1fun()
	{
		GetComponent<EllipsoidParticleEmitter>().emit = true;
		this.Invoke("SandStorm2fun", 3.0f);
	}
	
	void SandStorm2fun()
	{
		this.Invoke("SandStorm1fun", 1.0f);
		GetComponent<EllipsoidParticleEmitter>().emit = false;
	}
}
