/*
 * Stand-in for the outside vehicle-controller package's RCCCarControllerV2, written from its
 * callers in src/ (MissionConrol..MissionConrol5, GasControllor, TerrianDust, BrakeSmoke,
 * SteeringWheelMyCon, CamPos, L2BackCamPos, RBackCamPos). Only the members they use, plus the
 * gear and camera button handlers, are here.
 * Each physics step it reads speed in km/h from the Rigidbody, takes the throttle from
 * GasControllor.input, the brake from RCCUIBrake.input and the reverse pedal from
 * RCCUIBackword.input, and drives the driven wheels: engineTorque x throttle in drive, the
 * negative of engineTorque x (throttle or reverse pedal) in reverse, nothing in neutral. Brake
 * torque is brake x brake input, and handbrakeInput follows the brake input. levfailed1 is raised
 * once when the truck's up axis points below the horizon, and the truck is then put back at rest at
 * the last checkpoint: MissionConrol.respawnPos with the angles MissionConrol.respawnRot.
 * The gear and the flags are plain static fields; the field initialisers give the start state and
 * Awake puts the gear back in drive for each new scene.
 */
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	// Gear: exactly one of these is true.
	public static bool reversing1 = false;
	public static bool forwarding1 = true;
	public static bool neutral1 = false;

	public static bool levfailed1 = false;	// Raised when the truck overturns; MissionConrol clears it.
	public static bool camMov = false;		// Raised by the camera button; CamPos clears it.
	public static bool sting = false;		// Steering wheel mode, set by SteeringWheelMyCon.
	public static bool arrow = false;		// Arrow buttons mode, set by SteeringWheelMyCon.

	public static float engineTorque = 275f;	// Drive torque; 275 is the road value.
	public static float brake = 2500f;			// Brake torque at full brake input.

	public float speed;				// km/h.
	public float handbrakeInput;

	public GameObject leftArrowUI;
	public GameObject rightArrowUI;

	// The truck's UI pedals, handed over by the scene.
	public GasControllor gasPedal;
	public RCCUIBrake brakePedal;
	public RCCUIBackword reversePedal;

	// The wheels that get motor and brake torque.
	public WheelCollider[] drivenWheels;

	private Rigidbody rigid;
	private bool overturned;

	void Awake () {
		SelectDrive ();
	}

	void Start () {
		rigid = GetComponent<Rigidbody> ();
	}

	void FixedUpdate () {

		if (rigid == null)
			rigid = GetComponent<Rigidbody> ();

		if (rigid != null)
			speed = rigid.velocity.magnitude * 3.6f;

		float throttle = 0f;
		float brakeInput = 0f;
		float reverseInput = 0f;

		if (gasPedal != null)
			throttle = gasPedal.input;
		if (brakePedal != null)
			brakeInput = brakePedal.input;
		if (reversePedal != null)
			reverseInput = reversePedal.input;

		float motor = 0f;

		if (forwarding1)
			motor = engineTorque * throttle;
		else if (reversing1)
			motor = -engineTorque * Mathf.Max (throttle, reverseInput);

		handbrakeInput = brakeInput;

		if (drivenWheels != null) {
			for (int i = 0; i < drivenWheels.Length; i++) {
				if (drivenWheels[i] == null)
					continue;
				drivenWheels[i].motorTorque = motor;
				drivenWheels[i].brakeTorque = brake * brakeInput;
			}
		}

		// Overturned: raise levfailed1 once, and again only after the truck has been upright;
		// the truck goes back to the last checkpoint, at rest.
		if (transform.up.y < 0f) {
			if (!overturned) {
				overturned = true;
				levfailed1 = true;
				transform.position = MissionConrol.respawnPos;
				transform.eulerAngles = MissionConrol.respawnRot;
				if (rigid != null)
					rigid.velocity = Vector3.zero;
			}
		} else {
			overturned = false;
		}
	}

	// Gear buttons.
	public void SelectDrive () {
		forwarding1 = true;
		reversing1 = false;
		neutral1 = false;
	}

	public void SelectNeutral () {
		forwarding1 = false;
		reversing1 = false;
		neutral1 = true;
	}

	public void SelectReverse () {
		forwarding1 = false;
		reversing1 = true;
		neutral1 = false;
	}

	// Camera button.
	public void ChangeCamera () {
		camMov = true;
	}
}
