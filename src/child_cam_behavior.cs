/*
 * Tilts a camera that sits under the player. Roll follows the device accelerometer. Pitch eases
 * toward a target chosen by the parent player_movement's input state. While at_strones is set and
 * speed is above 3, pitch instead jitters by random steps around 20 degrees. Other scripts can
 * write the public jitter fields.
 */
using UnityEngine;

public class child_cam_behavior : MonoBehaviour
{

	private player_movement pm;
	/// <summary>
	/// When true, the pitch jitter replaces the smooth easing in every input mode.
	/// </summary>
	[HideInInspector]
	public bool
		at_strones;
	[HideInInspector]
	public float
		val_x;
	[HideInInspector]
	public float
		decrease_x;
	[HideInInspector]
	public float
		val_z;
	[HideInInspector]
	public float
		decrease_z;

	private float jerky_x, jerky_z;
	private bool can_tilt;
	private float accelerator_val;

	void Start ()
	{
		// Requires the parent object to carry player_movement.
		pm = gameObject.transform.parent.GetComponent<player_movement> ();
		// Jitter accumulator, applied directly as pitch; it starts at the resting pitch of 20.
		jerky_x = 20f;

		decrease_x = decrease_z = 1f;
		can_tilt = true;
	}

	void Update ()
	{
		if (can_tilt) {
			accelerator_val = Input.acceleration.x;
			// Dead zone of ±0.01 keeps sensor noise from rolling the camera.
			if (accelerator_val < -.01f || accelerator_val > .01f) {
				// Target roll is the tilt times -70, so a tilt of 0.5 aims at -35 degrees. It is
				// eased at 3×deltaTime per frame, and LerpAngle handles the wrap at 360.
				accelerator_val = Mathf.LerpAngle (transform.localEulerAngles.z, -accelerator_val * 70f, 3f * Time.deltaTime);
				transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, accelerator_val);
			}
		}



		// Priority order: skid brake, then normal brake, then speed up, then no input.
		if (pm.skid_break) {
			skid_break_function ();
		} else if (pm.normal_breaks) {
			break_function ();
		} else if (pm.speed_up) {
			speed_function ();
		} else {
			no_input_function ();
		}

	}

	private void speed_function ()
	{
		// At speed 3 or below, pitch is left unchanged while speeding up, unlike the other modes,
		// which return it to 20.
		if (pm.current_speed > 3f) {
			if (at_strones) {
				// Above 20 the pitch steps down by the last step size. Below 19.5 a new step of
				// 0.2 to 0.35 is drawn and it steps up. In between, the direction is kept. Steps
				// are per frame, not scaled by time.
				if (transform.localEulerAngles.x > 20f) {
					val_x = -decrease_x;
				} else if (transform.localEulerAngles.x < 19.5f) {
					decrease_x = Random.Range (.2f, .35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				transform.localEulerAngles = new Vector3 (jerky_x, transform.localEulerAngles.y, transform.localEulerAngles.z);
			} else {
				// Target pitches are 12 when accelerating, 20 with no input, 25 when braking and
				// 32 when skidding.
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle (transform.localEulerAngles.x, 12f, 2f * Time.deltaTime), transform.localEulerAngles.y, transform.localEulerAngles.z);
			}

		}
	
	}
	private void no_input_function ()
	{
		if (pm.current_speed > 3f) {
			if (at_strones) {
				if (transform.localEulerAngles.x > 20f) {
					val_x = -decrease_x;
				} else if (transform.localEulerAngles.x < 19.5f) {
					decrease_x = Random.Range (.2f, .35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				transform.localEulerAngles = new Vector3 (jerky_x, transform.localEulerAngles.y, transform.localEulerAngles.z);

			} else {
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle (transform.localEulerAngles.x, 20f, 1.5f * Time.deltaTime), transform.localEulerAngles.y, transform.localEulerAngles.z);
			}
		} else {
			transform.localEulerAngles = new Vector3 (Mathf.LerpAngle (transform.localEulerAngles.x, 20f, 1.5f * Time.deltaTime), transform.localEulerAngles.y, transform.localEulerAngles.z);
		}

	}
	private void break_function ()
	{
		if (pm.current_speed > 3f) {
			if (at_strones) {
				if (transform.localEulerAngles.x > 20f) {
					val_x = -decrease_x;
				} else if (transform.localEulerAngles.x < 19.5f) {
					decrease_x = Random.Range (.2f, .35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				transform.localEulerAngles = new Vector3 (jerky_x, transform.localEulerAngles.y, transform.localEulerAngles.z);

			} else {
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle (transform.localEulerAngles.x, 25f, 2f * Time.deltaTime), transform.localEulerAngles.y, transform.localEulerAngles.z);
			}
		} else {
			transform.localEulerAngles = new Vector3 (Mathf.LerpAngle (transform.localEulerAngles.x, 20f, 1.5f * Time.deltaTime), transform.localEulerAngles.y, transform.localEulerAngles.z);
		}

	}
	private void skid_break_function ()
	{
		if (pm.current_speed > 3f) {
			if (at_strones) {
				if (transform.localEulerAngles.x > 20f) {
					val_x = -decrease_x;
				} else if (transform.localEulerAngles.x < 19.5f) {
					decrease_x = Random.Range (.2f, .35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				transform.localEulerAngles = new Vector3 (jerky_x, transform.localEulerAngles.y, transform.localEulerAngles.z);

			} else {
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle (transform.localEulerAngles.x, 32f, 3f * Time.deltaTime), transform.localEulerAngles.y, transform.localEulerAngles.z);
			}
		} else {
			transform.localEulerAngles = new Vector3 (Mathf.LerpAngle (transform.localEulerAngles.x, 20f, 1.5f * Time.deltaTime), transform.localEulerAngles.y, transform.localEulerAngles.z);
		}

	}
}
