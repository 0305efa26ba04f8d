using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class RCCUIBrake : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public float sensitivity = 3f;		// Torque sensitivity.
	public float input;					// Inputs. Please use this "input" variable for acceleration input in any bridge script.
	private bool pressing;				// Is user pressing down on button?
	public GameObject rFbrakelight;
	public GameObject lFbrakelight;
	public GameObject rBrakelight;
	public GameObject lBrakelight;

	public void OnPointerDown(PointerEventData eventData) { pressing = true; }
	public void OnPointerUp(PointerEventData eventData) { pressing = false; }

	void Update() {

		// Checking if user is pressing down and increasing the positive acceleration.
		if (pressing == true) {
			rFbrakelight.SetActive (true);
			lFbrakelight.SetActive (true);
			rBrakelight.SetActive (true);
			lBrakelight.SetActive (true);
			input += Time.deltaTime * sensitivity;
		} else {
			rFbrakelight.SetActive (false);
			lFbrakelight.SetActive (false);
			rBrakelight.SetActive (false);
			lBrakelight.SetActive (false);
			input -= Time.deltaTime * sensitivity;
		}

		// Re-assigning the "input".
		if(input < 0)
			input = 0;

		if (input > 1)
			input = 1;

	}

}
