/*
 * Blinks a UI button: in the first 0.2 s of every 0.5 s of fixed time its Image and Button are
 * both off, so it hides and ignores taps.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArrowBlinking : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  if(Time.fixedTime%0.5f<0.2f){
		 GetComponent<Image>().enabled=false;
		  GetComponent<Button>().enabled=false;
		}
		else{
		  GetComponent<Image>().enabled=true;
		  GetComponent<Button>().enabled=true;
		}
	}
}
