/*
 * Shows one of nine camera objects at a time. Each public method activates exactly one camera and
 * exactly one switch button and deactivates the other seventeen objects. As a result, the only
 * button on screen always belongs to the current view. FrontCam leaves lBackCamBtn showing,
 * LBackCam rBackCamBtn, RBackCam topCamBtn, TopCam backCamBtn, BackCam cameraBtn, RccMainCamera
 * internalCamBtn, InternalCam roofCamBtn, RoofCam l2BackCAmBtn and L2BackCam frontCamBtn. No state
 * is kept beyond the objects' active flags, and RccMainCamera is also invoked by name from CamPos.
 */
using UnityEngine;

public class Cams : MonoBehaviour {
	
	public GameObject frontCam;
	public GameObject backCam;
	public GameObject topCam;
	public GameObject rBackCam;
	/// <summary>
	/// Activated only by LBackCam; RccMainCamera switches rCCMainCamera, a separate object.
	/// </summary>
	public GameObject mainCamera;
	public GameObject rCCMainCamera;
	public GameObject internalCam;
	public GameObject roofCam;
	public GameObject l2BackCAm;
		
	public GameObject frontCamBtn;
	public GameObject backCamBtn;
	public GameObject topCamBtn;
	public GameObject rBackCamBtn;
	public GameObject lBackCamBtn;
	/// <summary>
	/// Visible only after BackCam.
	/// </summary>
	public GameObject cameraBtn;
	public GameObject internalCamBtn;
	public GameObject roofCamBtn;
	public GameObject l2BackCAmBtn;
	/// <summary>
	/// Turned on only by InternalCam; every other method hides it.
	/// </summary>
	public GameObject internalUI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	   
	}
	/// <summary>
	/// Every method here sets all nineteen referenced objects, so the result never depends on the
	/// previous view. Any camera or button added later must be set in each method, or it keeps
	/// whatever state it had. Here only frontCam and lBackCamBtn end up active.
	/// </summary>
	public void FrontCam()
	{
		frontCam.SetActive (true);
		backCam.SetActive (false);
		topCam.SetActive (false);
		rBackCam.SetActive (false);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (false);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (true);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (false);
	}
	/// <summary>
	/// Activates mainCamera and shows only rBackCamBtn.
	/// </summary>
	public void LBackCam()
	{
		frontCam.SetActive (false);
		backCam.SetActive (false);
		topCam.SetActive (false);
		rBackCam.SetActive (false);
		mainCamera.SetActive (true);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (false);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (true);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (false);


	}
	/// <summary>
	/// Activates rBackCam and shows only topCamBtn.
	/// </summary>
	public void RBackCam()
	{
		frontCam.SetActive (false);
		backCam.SetActive (false);
		topCam.SetActive (false);
		rBackCam.SetActive (true);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (false);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (true);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (false);


	}
	/// <summary>
	/// Activates topCam and shows only backCamBtn.
	/// </summary>
	public void TopCam()
	{
		frontCam.SetActive (false);
		backCam.SetActive (false);
		topCam.SetActive (true);
		rBackCam.SetActive (false);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (false);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (true);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (false);


	}
	/// <summary>
	/// Activates backCam and shows only cameraBtn.
	/// </summary>
	public void BackCam()
	{
		frontCam.SetActive (false);
		backCam.SetActive (true);
		topCam.SetActive (false);
		rBackCam.SetActive (false);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (false);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (true);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (false);


	}
	
	/// <summary>
	/// Activates rCCMainCamera and shows only internalCamBtn. CamPos calls this through Invoke by
	/// its string name, so renaming it breaks that call without a compile error.
	/// </summary>
	public void RccMainCamera()
	{
		frontCam.SetActive (false);
		backCam.SetActive (false);
		topCam.SetActive (false);
		rBackCam.SetActive (false);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (true);
		internalCam.SetActive (false);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (true);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (false);
	}
	/// <summary>
	/// The only view that also turns on internalUI; it shows only roofCamBtn.
	/// </summary>
	public void InternalCam()
	{
		frontCam.SetActive (false);
		backCam.SetActive (false);
		topCam.SetActive (false);
		rBackCam.SetActive (false);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (true);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (true);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (true);
	}
	/// <summary>
	/// Activates roofCam and shows only l2BackCAmBtn.
	/// </summary>
	public void RoofCam()
	{
		frontCam.SetActive (false);
		backCam.SetActive (false);
		topCam.SetActive (false);
		rBackCam.SetActive (false);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (false);
		roofCam.SetActive (true);
		l2BackCAm.SetActive (false);
		frontCamBtn.SetActive (false);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (true);
		internalUI.SetActive (false);
	}
	/// <summary>
	/// Activates l2BackCAm and shows only frontCamBtn, the button that FrontCam itself hides.
	/// </summary>
	public void L2BackCam()
	{
		frontCam.SetActive (false);
		backCam.SetActive (false);
		topCam.SetActive (false);
		rBackCam.SetActive (false);
		mainCamera.SetActive (false);
		rCCMainCamera.SetActive (false);
		internalCam.SetActive (false);
		roofCam.SetActive (false);
		l2BackCAm.SetActive (true);
		frontCamBtn.SetActive (true);
		backCamBtn.SetActive (false);
		topCamBtn.SetActive (false);
		rBackCamBtn.SetActive (false);
		lBackCamBtn.SetActive (false);
		cameraBtn.SetActive (false);
		internalCamBtn.SetActive (false);
		roofCamBtn.SetActive (false);
		l2BackCAmBtn.SetActive (false);
		internalUI.SetActive (false);
	}
}
