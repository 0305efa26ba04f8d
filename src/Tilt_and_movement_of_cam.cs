/*
 * Drives a camera that is a child of the car, reading speed and input flags from the parent's
 * player_movement every frame. Update rolls it with the device's sideways tilt, runs one pitch
 * routine chosen by priority (skid brake, brake, accelerate, none), then eases its local position
 * so it trails further back as speed rises. On rough ground, flagged by at_strones, pitch and
 * sometimes roll bounce in small random steps instead of easing. Once race_over is set, it glides
 * to the fixed x_rot, y_rot and z_rot angles and the closest trailing distance.
 */
using System;
using UnityEngine;

public class Tilt_and_movement_of_cam : MonoBehaviour 
{
	public bool can_tilt;
	float accelerator_val, distance, distance_now,y_lerp_pos,x_lerp_pos;
	/// <summary>
	/// Start overwrites x_pos, y_pos and z_mean_pos, so inspector values for those three do not
	/// survive; y_rot is always the yaw target, and all three rotations are used once the race is
	/// over.
	/// </summary>
	public float x_pos,y_pos,z_mean_pos,x_rot,y_rot,z_rot;
	player_movement pm;
	[HideInInspector]
	public bool at_strones;
	public bool race_over;
	[HideInInspector]
	public float val_x,decrease_x,val_z,decrease_z;
	/// <summary>
	/// Bounce angles accumulated frame by frame and written straight into pitch and roll; jerky_x
	/// starts at 20, inside the 19.5 to 20 band the pitch bounce works around.
	/// </summary>
	float jerky_x,jerky_z;
	
	void Start () 
	{
		distance = -0.95f;
		// Needs a player_movement on the direct parent; pm is used unchecked every frame.
		pm = gameObject.transform.parent.GetComponent <player_movement>();
		z_mean_pos = -2;
		y_pos = 1.75f;
		x_pos = 0;
		jerky_x = 20;
		decrease_x = decrease_z = 1;
		race_over = false;
	}
	
	void Update () 
	{
		if(can_tilt && !at_strones)
		{
			accelerator_val = Input.acceleration.x;
			// Dead zone: readings within 0.01 of zero leave the roll untouched.
			if( accelerator_val < -0.01f || accelerator_val > 0.01f)
			{
				// Target roll is -70 degrees per unit of sideways acceleration, so 0.5 gives -35.
				// LerpAngle takes the short way across 0/360.
				accelerator_val = Mathf.LerpAngle(transform.localEulerAngles.z,-accelerator_val*70,3*Time.deltaTime);	
				transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x,transform.localEulerAngles.y,accelerator_val);
			}
		}
		if(!race_over)
		{
			// Only one pitch routine runs per frame, in this priority order.
			if(pm.skid_break)
			{
				skid_break_function();
			}
			else if(pm.normal_breaks)
			{
				break_function();
			}
			else if(pm.speed_up)
			{
				speed_function();
			}
			else
			{
				no_input_function();
			}
			
			// Example: max_speed 30 gives srcMax 10, and z_mean_pos -2 gives a range of -0.5 to
			// -3.5; speed 5 maps to -2, and any speed of 10 or more maps to -3.5, the furthest
			// back.
			distance = MapInterval(pm.current_speed, 0f , pm.max_speed/3, z_mean_pos + 1.5f , z_mean_pos - 1.5f);
			// A fraction of 0.5 times deltaTime per frame (about 0.008 at 60 fps) makes a slow
			// exponential approach rather than a fixed speed.
			distance_now = Mathf.Lerp(transform.localPosition.z,distance,0.5f*Time.deltaTime);
			y_lerp_pos = Mathf.Lerp(transform.localPosition.y,y_pos,0.5f*Time.deltaTime);
			x_lerp_pos = Mathf.Lerp(transform.localPosition.x,x_pos,0.5f*Time.deltaTime);
			transform.localPosition = new Vector3 (x_lerp_pos,y_lerp_pos,distance_now);
		}
		else
		{
			transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,x_rot, 1*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot, 1*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.z,z_rot, 1*Time.deltaTime));
			// Settles at z_mean_pos + 1.5, the nearest distance in the speed mapping.
			distance_now = Mathf.Lerp(transform.localPosition.z,z_mean_pos+1.5f,1*Time.deltaTime);
			y_lerp_pos = Mathf.Lerp(transform.localPosition.y,y_pos,1*Time.deltaTime);
			x_lerp_pos = Mathf.Lerp(transform.localPosition.x,x_pos,1*Time.deltaTime);
			transform.localPosition = new Vector3 (x_lerp_pos,y_lerp_pos,distance_now);
		}
	}
	
	void speed_function()
	{
		// At speed 3 or below, accelerating leaves the pitch as it is, while the other three
		// routines ease it to 20.
		if(pm.current_speed > 3)
		{
			if(at_strones)
			{
				// Pitch bounce: above 20 it steps down by decrease_x. Below 19.5 it draws a new
				// step of 0.2 to 0.35 and steps up. In between it keeps the last step. Example: at
				// 19 with step 0.3 it rises 0.3 per frame until it passes 20, then falls by 0.3
				// until it drops below 19.5.
				if(transform.localEulerAngles.x > 20 )
				{
					val_x = -decrease_x;
				}
				else if(transform.localEulerAngles.x < 19.5f )
				{
					decrease_x = UnityEngine.Random.Range(0.2f,0.35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				if(can_tilt)
				{
					// With device tilt active, Update owns the roll, so only pitch bounces.
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
				}
				else
				{
					// Roll bounce: above 1 degree it steps down by decrease_z; otherwise it draws
					// a new step of 0.2 to 0.5 and steps up.
					if(transform.localEulerAngles.z > 1 )
					{
						val_z = -decrease_z;
					}
					else if(transform.localEulerAngles.z < 359f )
					{
						decrease_z = UnityEngine.Random.Range(0.2f,0.5f);
						val_z = decrease_z;
					}
					jerky_z += val_z;
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),jerky_z);
				}
			}
			else
			{
				// On smooth ground, accelerating eases pitch to 12 degrees. The other routines use
				// 20 for no input, 25 for braking and 32 for skidding.
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,12,2*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
			}
		}
	}
		
		void no_input_function()
	{
		if(pm.current_speed > 3)
		{
			if(at_strones)
			{
				if(transform.localEulerAngles.x > 20 )
				{
					val_x = -decrease_x;
				}
				else if(transform.localEulerAngles.x < 19.5f )
				{
					decrease_x = UnityEngine.Random.Range(0.2f,0.35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				if(can_tilt)
				{
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
				}
				else
				{
					if(transform.localEulerAngles.z > 1 )
					{
						val_z = -decrease_z;
					}
					else if(transform.localEulerAngles.z < 359f )
					{
						decrease_z = UnityEngine.Random.Range(0.2f,0.5f);
						val_z = decrease_z;
					}
					jerky_z += val_z;
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),jerky_z);
				}
			}
			else
			{
				// The rough-ground branch matches speed_function; off rough ground, pitch eases to
				// 20 at rate 1.5.
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,20, 1.5f*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
			}
		}
		else
		{
			transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,20, 1.5f*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
		}
	}
	
	void break_function()
	{
		if(pm.current_speed > 3)
		{
			if(at_strones)
			{
				if(transform.localEulerAngles.x > 20 )
				{
					val_x = -decrease_x;
				}
				else if(transform.localEulerAngles.x < 19.5f )
				{
					decrease_x = UnityEngine.Random.Range(0.2f,0.35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				if(can_tilt)
				{
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
				}
				else
				{
					if(transform.localEulerAngles.z > 1 )
					{
						val_z = -decrease_z;
					}
					else if(transform.localEulerAngles.z < 359f )
					{
						decrease_z = UnityEngine.Random.Range(0.2f,0.5f);
						val_z = decrease_z;
					}
					jerky_z += val_z;
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),jerky_z);
				}
			}
			else
			{
				// Braking tilts the view down to 25 degrees.
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,25, 2*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
			}
		}
		else
		{
			transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,20, 1.5f*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
		}
	}
	
		void skid_break_function()
	{
		if(pm.current_speed > 3)
		{
			if(at_strones)
			{
				if(transform.localEulerAngles.x > 20 )
				{
					val_x = -decrease_x;
				}
				else if(transform.localEulerAngles.x < 19.5f )
				{
					decrease_x = UnityEngine.Random.Range(0.2f,0.35f);
					val_x = decrease_x;
				}
				jerky_x += val_x;
				if(can_tilt)
				{
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
				}
				else
				{
					if(transform.localEulerAngles.z > 1 )
					{
						val_z = -decrease_z;
					}
					else if(transform.localEulerAngles.z < 359f )
					{
						decrease_z = UnityEngine.Random.Range(0.2f,0.5f);
						val_z = decrease_z;
					}
					jerky_z += val_z;
					transform.localEulerAngles = new Vector3 (jerky_x,Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),jerky_z);
				}
			}
			else
			{
				// Skidding uses the steepest pitch, 32 degrees, at the fastest rate, 3.
				transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,32, 3*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
			}
		}
		else
		{
			transform.localEulerAngles = new Vector3 (Mathf.LerpAngle(transform.localEulerAngles.x,20, 1.5f*Time.deltaTime),Mathf.LerpAngle(transform.localEulerAngles.y,y_rot,2*Time.deltaTime),transform.localEulerAngles.z);
		}
	}
	
	/// <summary>
	/// Linearly maps val from the source range to the destination range and clamps outside it;
	/// dstMax may be below dstMin, so the result can fall as val rises.
	/// </summary>
	float MapInterval(float val, float srcMin, float srcMax, float dstMin, float dstMax)
    {
        if (val >= srcMax) return dstMax;
        if (val <= srcMin) return dstMin;
        return dstMin + (val - srcMin) / (srcMax - srcMin) * (dstMax - dstMin);
    }
}
