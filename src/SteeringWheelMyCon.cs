/*
 * Applies the steering mode picked in the menu to the driving scene. Every frame it reads the
 * static flags of SceneLoadMain and shows either the on-screen wheel or the car controller's arrow
 * buttons, hiding the other. It copies the same choice into the controller's static sting and
 * arrow flags.
 */
using UnityEngine;



public class SteeringWheelMyCon : MonoBehaviour {

	public GameObject steeringMy;

		public RCCCarControllerV2 same;
	// Use this for initialization
	void Start () 
	{
		
	}

	void Awake()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// When neither flag is set, the UI stays as the scene was built. In arrow mode, ArrowPopup
		// also sets Time.timeScale to 1 on every frame, so a scale of 0 set elsewhere lasts at
		// most one frame.
		if (SceneLoadMain.steering2LR == true) {
			ArrowPopup();		
				}

		if (SceneLoadMain.steering2Wheel == true) {
			StreeingPopup();
		}
	}

	public void StreeingPopup()
	{
		// Both the Button and the Image are disabled, so each arrow stops taking taps and also
		// disappears, while its GameObject stays active.
		same.rightArrowUI.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		same.rightArrowUI.GetComponent<UnityEngine.UI.Image> ().enabled = false;
		same.leftArrowUI.GetComponent<UnityEngine.UI.Button> ().enabled = false ;
		same.leftArrowUI.GetComponent<UnityEngine.UI.Image> ().enabled = false;
		steeringMy.SetActive(true);
		RCCCarControllerV2.sting = true ;
		RCCCarControllerV2.arrow = false;
	}

	public void ArrowPopup()
	{
		same.rightArrowUI.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		same.rightArrowUI.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		same.leftArrowUI.GetComponent<UnityEngine.UI.Button> ().enabled = true ;
		same.leftArrowUI.GetComponent<UnityEngine.UI.Image> ().enabled = true;
		steeringMy.SetActive(false);
		RCCCarControllerV2.arrow = true ;
		RCCCarControllerV2.sting = false;
		Time.timeScale = 1;
	}
	
	public void PopupWin()
	{
		
	}
}
