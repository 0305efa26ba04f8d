/*
 * Lowers a white image's alpha by change per second until it reaches 0. It then disables this
 * script, and on an object named "brake" it enables Blinking.
 */
using UnityEngine;
using UnityEngine.UI;

public class fadout : MonoBehaviour
{

	private float a;
	public float change;
	private bool reqq_update;

	void  Start ()
	{
		reqq_update = true;
	}
	void  Update ()
	{
		if (reqq_update) {
			a = gameObject.GetComponent<Image> ().color.a;
			if (a > 0f)
				a -= change * Time.deltaTime;
			else
				disable ();

			gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, a);
		}

	}

	void disable ()
	{
		reqq_update = false;


		gameObject.GetComponent<fadout> ().enabled = false;

		if (gameObject.name == "brake") {
			gameObject.GetComponent<Blinking> ().enabled = true;
		}

	}
}
