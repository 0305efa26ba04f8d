/*
 * Pulses a dark blue image's alpha between about 0 and 1 at val per second. Start sets the
 * direction upward.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class tap_to_continue : MonoBehaviour
{

	private float a;
	public float val;
	private float change;

	void Start ()
	{
		change = val;
	}

	void Update ()
	{
		a = gameObject.GetComponent<Image> ().color.a;
		if (a > 1f) {
			change = -val;
		} else if (a < 0f) {
			change = val;
		}
		a += change * Time.deltaTime;
		gameObject.GetComponent<Image> ().color = new Color (0f, 0f, .45f, a);
	}
}
