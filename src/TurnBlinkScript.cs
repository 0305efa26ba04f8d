/*
 * Blinks the Text on this object every half second: when Time.fixedTime modulo 0.5 is below 0.2
 * the text is hidden. For example, at 1.1 s the text is off and at 1.3 s it is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnBlinkScript : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		

		if (Time.fixedTime % 0.5 < 0.2)

		{
			
			GetComponent<Text>().enabled = false;
			
		}
		
		else
			
		{
			
			GetComponent<Text>().enabled = true;

		}

	}
}
