/*
 * On enable, fades a black image from clear up past fully opaque and back down. When alpha drops
 * below zero, it hides itself and asks the canvas handler to show pre-race positions.
 */
using UnityEngine;
using UnityEngine.UI;

public class fade_inout : MonoBehaviour
{

	private float a;
	public float val;
	private float change;

	void Start ()
	{
		
	}
	
	void Update ()
	{
		a = gameObject.GetComponent<Image> ().color.a;
		// Alpha overshoots past 1 and below 0 by one frame's step before each switch.
		if (a > 1f) {
			change = -val;
		} else if (a < 0f) {
			disable ();
		}
		a += change * Time.deltaTime;
		gameObject.GetComponent<Image> ().color = new Color (0f, 0f, 0f, a);
	}

	void OnEnable ()
	{
		gameObject.GetComponent<Image> ().color = new Color (0, 0, 0, 0);
		change = val;
	}

	void disable ()
	{
		gameObject.SetActive (false);
		GameObject.FindWithTag ("canvas_handler").GetComponent<play_mode_canvas> ().show_position_before_game_start ();


	}
}
