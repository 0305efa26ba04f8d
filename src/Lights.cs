/*
 * Switches the car's headlights and runs three blinking modes: right, left and all four D lights
 * together. Each mode is a pair of methods that schedule each other with Invoke every 0.5 s,
 * giving a 1 s on-off cycle. Starting one side cancels the other side's and the D mode's pending
 * calls, and starting the D mode cancels both sides. Invoke and CancelInvoke use string names, so renaming
 * any of these methods breaks the loops without a compile error.
 */
using UnityEngine;

public class Lights : MonoBehaviour {
	
	public GameObject rHeadLight;
	public GameObject lHeahlight;
	public GameObject headLight1;
	public GameObject headLight2;
	
	
	public GameObject rFindicaterLight;
	public GameObject lFindicaterlight;
	public GameObject rBindicaterlight;
	public GameObject lBindicaterLight;
	
	
	/// <summary>
	/// Lit all together only by BothIndicatorOn; the single-side methods hide them.
	/// </summary>
	public GameObject rFindicaterLightD;
	public GameObject lFindicaterlightD;
	public GameObject rBindicaterlightD;
	public GameObject lBindicaterLightD;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Shows headLight2 and hides headLight1; OffHeadLight swaps them back.
	/// </summary>
	public void OnHeadLight()
	{
		rHeadLight.SetActive(true);
		lHeahlight.SetActive(true);
		headLight1.SetActive(false);
		headLight2.SetActive(true);
	}
	public void OffHeadLight()
	{
		rHeadLight.SetActive(false);
		lHeahlight.SetActive(false);
		headLight2.SetActive(false);
		headLight1.SetActive(true);
	}
	/// <summary>
	/// The lights stay on for 0.5 s, then CreateIndicatorR turns them off and calls this again 0.5
	/// s later.
	/// </summary>
	public void OnRightIndicatorLight()
	{
		rFindicaterLight.SetActive(true);
		rBindicaterlight.SetActive(true);
		lFindicaterlight.SetActive(false);
		lBindicaterLight.SetActive(false);
		Invoke("CreateIndicatorR",0.5f);
		CancelInvoke("CreateIndicatorL");
		CancelInvoke("OnLeftIndicatorLight");
		CancelInvoke("CreatIndication");
		CancelInvoke("BothIndicatorOn");

		rFindicaterLightD.SetActive(false);
		rBindicaterlightD.SetActive(false);
		lFindicaterlightD.SetActive(false);
		lBindicaterLightD.SetActive(false);
		

	}
	public void CreateIndicatorR(){
		
	    rFindicaterLight.SetActive(false);
		rBindicaterlight.SetActive(false);
		Invoke("OnRightIndicatorLight",0.5f);
	}

	/// <summary>
	/// Both names must be cancelled, because at any moment the loop is waiting on one of them.
	/// </summary>
	public void OffRightIndicatorLight()
	{
		CancelInvoke("OnRightIndicatorLight");
		CancelInvoke("CreateIndicatorR");
		rFindicaterLight.SetActive(false);
		rBindicaterlight.SetActive(false);
		
	}
	public void OnLeftIndicatorLight()
	{
		lFindicaterlight.SetActive(true);
		lBindicaterLight.SetActive(true);
		rFindicaterLight.SetActive(false);
		rBindicaterlight.SetActive(false);
		Invoke("CreateIndicatorL",0.5f);
		CancelInvoke("OnRightIndicatorLight");
		CancelInvoke("CreateIndicatorR");
		CancelInvoke("CreatIndication");
		CancelInvoke("BothIndicatorOn");

		rFindicaterLightD.SetActive(false);
		rBindicaterlightD.SetActive(false);
		lFindicaterlightD.SetActive(false);
		lBindicaterLightD.SetActive(false);
	}

	public void CreateIndicatorL(){
		
	    lFindicaterlight.SetActive(false);
		lBindicaterLight.SetActive(false);
		Invoke("OnLeftIndicatorLight",0.5f);
	}

	public void OffLeftIndicatorLight()
	{
		CancelInvoke("CreateIndicatorL");
		CancelInvoke("OnLeftIndicatorLight");
		lFindicaterlight.SetActive(false);
		lBindicaterLight.SetActive(false);
		
		CancelInvoke("OffLeftIndicatorLight");
		CancelInvoke("OffRightIndicatorLight");
	}
	
	/// <summary>
	/// Lights all four D objects and schedules CreatIndication, which darkens them and schedules
	/// this again.
	/// </summary>
	public void BothIndicatorOn(){
		
		
		rFindicaterLightD.SetActive(true);
		rBindicaterlightD.SetActive(true);
		lFindicaterlightD.SetActive(true);
		lBindicaterLightD.SetActive(true);
		Invoke("CreatIndication",0.5f);
		
		rFindicaterLight.SetActive(false);
		rBindicaterlight.SetActive(false);
		lFindicaterlight.SetActive(false);
		lBindicaterLight.SetActive(false);
		
		CancelInvoke("OnRightIndicatorLight");
		CancelInvoke("CreateIndicatorR");
		CancelInvoke("CreateIndicatorL");
		CancelInvoke("OnLeftIndicatorLight");
		
	}
	public void CreatIndication(){
		
		rFindicaterLightD.SetActive(false);
		rBindicaterlightD.SetActive(false);
		lFindicaterlightD.SetActive(false);
		lBindicaterLightD.SetActive(false);
		
		Invoke("BothIndicatorOn",0.5f);
		
	}
	
	/// <summary>
	/// Both halves of the D loop are cancelled before hiding the lights, otherwise a pending call
	/// would light them again.
	/// </summary>
	public void BothIndicatorOff()
	   {
		    CancelInvoke("CreatIndication");
		    CancelInvoke("BothIndicatorOn");
		    rFindicaterLightD.SetActive(false);
		    rBindicaterlightD.SetActive(false);
		    lFindicaterlightD.SetActive(false);
		    lBindicaterLightD.SetActive(false);

	   }
}
