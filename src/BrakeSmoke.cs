/*
 * Emits the attached particle smoke while the assigned car controller reports handbrakeInput of at
 * least 0.1 and speed of at least 10, and stops it otherwise, checked every physics step.
 */
using UnityEngine;

public class BrakeSmoke : MonoBehaviour {

	public RCCCarControllerV2 brakeSmoke;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate()
	{
	  
		if(brakeSmoke.handbrakeInput>=0.1f && brakeSmoke.speed>=10f){
		GetComponent<ParticleSystem>().enableEmission=true;
	    }
		else
		{
			GetComponent<ParticleSystem>().enableEmission =false;
		}
	}

    
			
}
