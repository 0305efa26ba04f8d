/*
 * Spins and tilts this object with one-finger drags. Each frame a touch moves, a mostly horizontal
 * drag turns it about y by 1.75 degrees, and a mostly vertical drag tilts x and z by 1.75 degrees
 * each, within limits tracked by endAng1 and endAng2.
 */
using UnityEngine;

public class RotationInStore : MonoBehaviour 
{
    public Vector3 temp, temp1, temp2, temp3, temp4, temp5, temp6;
	public float speed = 0.1f;
	public bool stopRot,stopRot2,stopRot1,stopRot3;
	/// <summary>
	/// Both start at the starting Euler angles and move by the same steps, so they hold the tilt
	/// built up since Start.
	/// </summary>
	public Vector3 endAng1,endAng2;

	void Start () 
    {
		endAng1=transform.eulerAngles;
		endAng2=transform.eulerAngles;
	}
	
	void Update () 
    {
		if(Input.touchCount>0)
		{
			if (Input.GetTouch (0).phase == TouchPhase.Moved) 
			{
				Vector2 touchDeltaPostion=Input.GetTouch (0).deltaPosition;
				// Horizontal means a y delta under 0.5 pixels either way; a small drag such as
				// (-0.3, 0.2) also passes the upward test below, so both branches run.
				if(touchDeltaPostion.x < 0 && touchDeltaPostion.y <0.5f && touchDeltaPostion.y > -0.5f)
				{
					temp1=transform.eulerAngles;
					temp1.y+=1.75f;
					transform.eulerAngles=temp1;
				}
				if(touchDeltaPostion.x > 0 && touchDeltaPostion.y <0.5f && touchDeltaPostion.y > -0.5f)
				{
					temp2=transform.eulerAngles;
					temp2.y-=1.75f;
					transform.eulerAngles=temp2;
				}
				if(touchDeltaPostion.y >0 && touchDeltaPostion.x <0.5f && touchDeltaPostion.x > -0.5f)
				{
					// Starting from x of 0, upward drags tilt to 1.75, 3.5, 5.25 and 7, then stop;
					// z stops at 10 the same way.
					if(endAng2.x <7)
					{
						stopRot1=true;
					}
					if(endAng2.x >=7)
					{
						stopRot1=false;
					}
					if(stopRot1)
					{
						temp3=transform.eulerAngles;
						temp3.x+=1.75f;
						transform.eulerAngles=temp3;
						endAng1.x+=1.75f;
						endAng2.x+=1.75f;
					}

					if(endAng2.z <10)
					{
						stopRot3=true;
					}
					if(endAng2.z >=10)
					{
						stopRot3=false;
					}
					if(stopRot3)
					{
						temp4=transform.eulerAngles;
						temp4.z+=1.75f;
						transform.eulerAngles=temp4;
						endAng1.z+=1.75f;
						endAng2.z+=1.75f;
					}

				}
				if(touchDeltaPostion.y < 0 && touchDeltaPostion.x <0.5f && touchDeltaPostion.x > -0.5f)
				{
					if(endAng1.x >-7)
					{
						stopRot=true;
					}
					if(endAng1.x <=-7)
					{
						stopRot=false;
					}
					if(stopRot)
					{
						temp5=transform.eulerAngles;
						temp5.x-=1.75f;
						transform.eulerAngles=temp5;
						endAng1.x-=1.75f;
						endAng2.x-=1.75f;
					}
					if(endAng1.z >-10)
					{
						stopRot2=true;
					}
					if(endAng1.z <=-10)
					{
						stopRot2=false;
					}
					if(stopRot2)
					{
						temp6=transform.eulerAngles;
						temp6.z-=1.75f;
						transform.eulerAngles=temp6;
						endAng1.z-=1.75f;
						endAng2.z-=1.75f;
					}
				}
			}
		}
	}
}
