/*
 * Whenever RCCCarControllerV2.camMov is set and MissionConrol.tonal1 is not, switches Cams to
 * RccMainCamera once and clears the flag so the switch is not repeated.
 */
using UnityEngine;

public class CamPos : MonoBehaviour {

	public Cams cam1Mov;
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
		
		if(RCCCarControllerV2.camMov && !MissionConrol.tonal1)
		{
			cam1Mov.Invoke("RccMainCamera",0f);
			RCCCarControllerV2.camMov=false;
		}
	}
}
