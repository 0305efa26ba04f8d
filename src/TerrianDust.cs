/*
 * Checks once per physics step what lies straight below the object and slows the truck when that
 * ground is tagged Respawn. Over such ground, dust is emitted only while GasControllor.pressing is
 * true, and the static terrian flag is raised. Terrianhitfun1 is queued for 4 s later to cut
 * torque, set the brake to 40000 and zero pressing1's input. Terrianhitfun is queued for 8.5 s
 * later to set torque to 150. Ground tagged Player cancels both queued calls, stops the dust, sets
 * torque to 275 and clears terrianHitCheck.
 */
using UnityEngine;

public class TerrianDust : MonoBehaviour {

	public RCCCarControllerV2 collisionC;
	public static bool terrian;
	public GasControllor pressing1;
	
	public static bool respawnOnRoad;

	public bool terrianCheck;

	public bool terrianHitCheck;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void FixedUpdate()
	{
		RaycastHit hit;

// A ray that hits nothing changes nothing, so the last torque and emission settings stay in force.
if ( Physics.Raycast( transform.position, -Vector3.up, out hit ) ) 
		{
			if(hit.collider.gameObject.tag == "Respawn")
			{
				respawnOnRoad = false;

				if(GasControllor.pressing == true)
				{
					GetComponent<ParticleSystem>().enableEmission = true;
				}

				else
				{
					GetComponent<ParticleSystem>().enableEmission = false;
				}

				terrian = true;

				// Once Terrianhitfun sets terrianHitCheck, no further Terrianhitfun1 calls are
				// queued, but calls queued before that still fire up to 4 s later, unless the
				// truck reaches the road first.
				if(terrianHitCheck == false)
				{
					Invoke ("Terrianhitfun1" , 4f);
				}
				Invoke ("Terrianhitfun" , 8.5f);


			}

			if(hit.collider.gameObject.tag == "Player")
			{

				CancelInvoke ("Terrianhitfun1");
				CancelInvoke ("Terrianhitfun");
				GetComponent<ParticleSystem>().enableEmission = false;
				RCCCarControllerV2.engineTorque = 275f ;
				terrianHitCheck = false;
			}

		}
	}

	public void Terrianhitfun()
	{
		RCCCarControllerV2.engineTorque = 150f ;
		terrianHitCheck = true;
		
	}

	public void Terrianhitfun1()
	{
		RCCCarControllerV2.engineTorque = 0f;
		RCCCarControllerV2.brake = 40000f;
		pressing1.input = 0;
	}
}
