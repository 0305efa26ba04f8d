/*
 * Runs the start countdown by filling an image in thirds, playing a pitched sound at each step,
 * and switching the canvas into play mode on the last step.
 */
using UnityEngine;
using UnityEngine.UI;

public class decrease_fill_amount_in_321 : MonoBehaviour
{

	public float ist_invoke;
	public GameObject sound_obj,canvas_handler;
	void Start ()
	{
	
	}

	void Update ()
	{
	
	}

	void OnEnable ()
	{
		Invoke ("decreace", ist_invoke);
	}

	void decreace ()
	{
		// From an empty image: 0.33 plays pitch 1.2 and repeats, 0.66 plays pitch 1.19 and
		// repeats, 0.99 plays pitch 0.8 and starts play. A fill of 0.7 or more does nothing.
		if (gameObject.GetComponent<Image>().fillAmount < .7f) {
			gameObject.GetComponent<Image> ().fillAmount += .33f;
			if (gameObject.GetComponent<Image> ().fillAmount <= .33f) {
				sound_obj.GetComponent<sounds> ().play_starting_sound (1.2f);
				Invoke ("decreace",1f);
			} else if (gameObject.GetComponent<Image> ().fillAmount <= .66f) {
				sound_obj.GetComponent<sounds> ().play_starting_sound (1.19f);
				Invoke ("decreace",1f);
			} else {
				sound_obj.GetComponent<sounds> ().play_starting_sound (.8f);
				canvas_handler.GetComponent<play_mode_canvas>().activate_play_mode();

			}



		}
	}
}
