/*
 * Moves and turns a camera between its starting local pose and an offset pose, following
 * RCCCarControllerV2.camMov: set moves it toward the offset, clear moves it back, and CamPos also
 * clears that flag. Start records both poses. Update moves the fraction between them by the
 * frame's time, so each move takes one second and turning back starts from where it stands.
 */
using UnityEngine;

public class L2BackCamPos : MonoBehaviour {

	public Vector3 pos1;
	public Vector3 pos2;
	
	public Vector3 pos3;
	public Vector3 pos4;
	float fraction;
	void Start () {
		
		pos1 = new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z);
		pos2 = new Vector3( transform.localPosition.x-6.89f,transform.localPosition.y+2.5f,transform.localPosition.z+1.52f);
		
		pos3 = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y,transform.localEulerAngles.z); 
		pos4 = new Vector3( transform.localEulerAngles.x+16.18f,transform.localEulerAngles.y-14.1f,transform.localEulerAngles.z-1.96f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(RCCCarControllerV2.camMov)
		{
			fraction = Mathf.Clamp01(fraction + Time.deltaTime);
			transform.localPosition =Vector3.Lerp(pos1,pos2,fraction);
			transform.localEulerAngles =Vector3.Lerp(pos3,pos4,fraction);
			
		}
		if(!RCCCarControllerV2.camMov)
		{
			fraction = Mathf.Clamp01(fraction - Time.deltaTime);
		    transform.localPosition =Vector3.Lerp(pos2,pos1,1-fraction);
			transform.localEulerAngles =Vector3.Lerp(pos4,pos3,1-fraction);
			
		}
	}
}
