/*
 * Pulses a white image's alpha at val per second, reversing above 0.95 and below 0, with no end.
 */
using UnityEngine;
using UnityEngine.UI;
public class fade_inout_const : MonoBehaviour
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
		if (a > .95f) {
			change = -val;
		} else if (a < 0f) {
			change = val;
		}
		a += change * Time.deltaTime;
		gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, a);
	}
}
