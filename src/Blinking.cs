/*
 * Blinks the Image on this object while enabled, on the half-second rhythm of ArrowBlinking: in
 * the first 0.2 s of every 0.5 s of fixed time its colour's alpha is 0, otherwise 1. fadout
 * enables it on the "brake" image once that image has faded to alpha 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Blinking : MonoBehaviour {

	void Update ()
	{
		Image image = GetComponent<Image> ();
		Color colour = image.color;
		if (Time.fixedTime % 0.5f < 0.2f) {
			colour.a = 0f;
		} else {
			colour.a = 1f;
		}
		image.color = colour;
	}
}
