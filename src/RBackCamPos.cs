/*
 * On every frame that RCCCarControllerV2.camMov is true, turns on the rCCMainCamera object from
 * cam1Mov.
 */
using UnityEngine;
using UnityEngine.UI;


public class RBackCamPos : MonoBehaviour
{

	public Cams cam1Mov;


	void Start()
	{
	}
	void Update()
	{
		if (RCCCarControllerV2.camMov) {
			cam1Mov.rCCMainCamera.SetActive (true);
		
		}
	}
}
