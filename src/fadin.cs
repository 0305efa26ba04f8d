/*
 * After invoke_timer seconds, raises a white image's alpha by change per second until it reaches
 * 1, then stops updating.
 */
using UnityEngine;
using UnityEngine.UI;

public class fadin : MonoBehaviour
{
	private float a;
	public float change;
	public float invoke_timer;
	private bool reqq_update;

	void  Start ()
	{
		reqq_update = false;
		Invoke ("invoke_func", invoke_timer);
	}

	void  Update ()
	{
		if (reqq_update) {
			a = gameObject.GetComponent<Image> ().color.a;
			if (a < 1f)
				a += change * Time.deltaTime;
			else
				disable ();
			gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, a);
		}
	}

	void disable ()
	{
		reqq_update = false;
	}

	void invoke_func ()
	{
		reqq_update = true;
	}
}
