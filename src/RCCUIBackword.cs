using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class RCCUIBackword : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public float sensitivity = 3f;		// Torque sensitivity.
	public float input;					// Inputs. Please use this "input" variable for acceleration input in any bridge script.
	private bool pressing;				// Is user pressing down on button?
	public GameObject rFreverselight;
	public GameObject lFreverselight;
	public GameObject rReversedLight;
	public GameObject lRevesredLight;
	public GasControllor gasCont;

	public void start () {

	}

	public void OnPointerDown(PointerEventData eventData) { pressing = true;  }
	public void OnPointerUp(PointerEventData eventData) { pressing = false; }

	void Update() {

		// Checking if user is pressing down and increasing the positive acceleration.
		if (pressing == true && gasCont.currentFuel > 0) {
			input += Time.deltaTime * sensitivity;
			gasCont.currentFuel -= gasCont.fuelUsageRate * Time.deltaTime;
			gasCont.fuelBar.fillAmount -= (0.3f / gasCont.waitTime) * Time.deltaTime;
			rFreverselight.SetActive (true);
			lFreverselight.SetActive (true);
			rReversedLight.SetActive (true);
			lRevesredLight.SetActive (true);
		} else {
			rFreverselight.SetActive (false);
			lFreverselight.SetActive (false);
			rReversedLight.SetActive (false);
			lRevesredLight.SetActive (false);
			input -= Time.deltaTime * sensitivity;
		}

		if (pressing == true && gasCont.currentFuel <= 0) {
			gasCont.refillPopup.SetActive (true);
			gasCont.refillbtn.SetActive (true);
		}

		// Re-assigning the "input".
		if(input < 0f)
			input = 0f;

		if(input > 1f)
			input = 1f;

	}

}
