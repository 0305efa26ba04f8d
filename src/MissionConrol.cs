/*
 * Runs the in-level HUD and mission flow for the car this sits on. Each frame it mirrors
 * RCCCarControllerV2's static gear and failure flags and the car's speed into indicators and a
 * ten-segment speed bar, and it consumes a PlayerPrefs reward flag. Trigger enter and exit, chosen
 * by tag, award mission coins and unlock the next level in PlayerPrefs, switch Cams views for
 * tunnel and turn zones, show arrow and wrong-way hints that Invoke timers hide, and record
 * respawn checkpoints in statics. Pausing means Time.timeScale 0 with canvasObj hidden and audio
 * muted, and resuming undoes all three.
 */
using UnityEngine;
using UnityEngine.UI;


public class MissionConrol : MonoBehaviour {

	public GameObject takeMission1st;
	public GameObject missiontext1st;
	public GameObject missiontext2nd;
	public GameObject missiontext3rd;
	public GameObject missiontext4th;
	public GameObject missiontext5th;
	public float currentCount;
	public  Text text1;
	public Cams tonnel;
	public GameObject leftTurn1;
	public GameObject rightTurn1;
	public static GameObject tBlink;
	public Material sBlink;
	public GameObject paused1;
	public GameObject resumed1;
	public bool check2;
	public Material[] changeMat1;
	public static bool tonal1;
	public GameObject drive1;
	public GameObject reverse1;
	public GameObject nuetral2;
	public GameObject levelFailed;
	public static int level1;
	public static int level2;
	public static int level3;
	public static int level4;
	public static int level5;
	public int currentLevel1;
	public int currentLevel2;
	public int currentLevel3;
	public int currentLevel4;
	public int currentLevel5;
	public GameObject quit1btn;
	public GameObject yes1;
	public GameObject no1;
	public bool  levelFailCheck;
	public GameObject canvasObj;
	public GameObject ResetPos1Obj;
	public GameObject ResetPos2Obj;
	public GameObject ResetPos3Obj;
	public GameObject ResetPos4Obj;
	public GameObject ResetPos5Obj;
	public GameObject ResetPos6Obj;
	public GameObject ResetPos7Obj;
	public static Vector3 respawnRot;
	public static Vector3 respawnPos;
	public GasControllor refillingCheck;
	public RCCCarControllerV2 instance;
	public GameObject wrongTurn1;
	public GameObject wrongTurn2;
	public Text text2;

	/// <summary>
	/// Coin total, loaded from and saved to the "count" key, so it survives across scenes and
	/// sessions.
	/// </summary>
	public static float count = 0 ;
	/// <summary>
	/// One-shot ad guards: Start resets both, and each is cleared after its first ad, so at most
	/// one completion ad and one failure ad show per scene load.
	/// </summary>
	private bool clearad = true;
	private bool failad;

	/// <summary>
	/// Speed bar segments; Update keeps at most one lit, chosen by the speed band.
	/// </summary>
	public GameObject step1;
	public GameObject step2;
	public GameObject step3;
	public GameObject step4;
	public GameObject step5;
	public GameObject step6;
	public GameObject step7;
	public GameObject step8;
	public GameObject step9;
	public GameObject step10;


	// Use this for initialization
	void Start () {

		levelFailCheck = false;
		canvasObj.SetActive (true);
		changeMat ();
		failad = clearad = true;
		// The level2..level5 statics are refreshed from PlayerPrefs here; level1 is not loaded.
		count = PlayerPrefs.GetFloat ("count");
		level2 = PlayerPrefs.GetInt ("level2");
		level3 = PlayerPrefs.GetInt ("level3");
		level4 = PlayerPrefs.GetInt ("level4");
		level5 = PlayerPrefs.GetInt ("level5");
		text1.text = count.ToString ();


		// A checkSound of 1 means muted and 0 means sound on; any other value leaves the listener
		// volume as it is.
		if (VolumeScript.checkSound == 1) {
			AudioListener.volume = 0;
		}
		if (VolumeScript.checkSound == 0) {
			AudioListener.volume = 1;
		}
		if(!Application.isEditor)
		{
			AdsManager.Instance.hideBanner ();
			AdsManager.Instance.HideAdmobInterstitial ();
		}


	}

	/// <summary>
	/// Awake runs before the first Update, so the drive indicator shows until a gear flag says
	/// otherwise.
	/// </summary>
	void Awake()
	{
		drive1.SetActive (true);
		reverse1.SetActive (false);
		nuetral2.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		
		// Shows the speed with a leading zero prepended, e.g. speed 45 displays as "045".
		text2.text = "0"+ instance.speed.ToString ();

		// These checks are independent, so if several flags are set in one frame the later one
		// wins: forwarding over neutral over reversing.
		if (RCCCarControllerV2.reversing1) {
			drive1.SetActive (false);
			reverse1.SetActive (true);
			nuetral2.SetActive (false);
		}
		if (RCCCarControllerV2.neutral1) {
			drive1.SetActive (false);
			reverse1.SetActive (false);
			nuetral2.SetActive (true);
			// Neutral zeroes the shared engine torque every frame the flag stays set.
			RCCCarControllerV2.engineTorque = 0;
		}
		if (RCCCarControllerV2.forwarding1) {
			drive1.SetActive (true);
			reverse1.SetActive (false);
			nuetral2.SetActive (false);
		}
		if (RCCCarControllerV2.levfailed1) {
			levelFailed.SetActive (true);
			// Clearing the flag consumes it, so the failure panel, mute and freeze run once per
			// failure rather than every frame.
			RCCCarControllerV2.levfailed1 = false;
			AudioListener.volume = 0;
			levelFailCheck = true;
			canvasObj.SetActive(false);
			Time.timeScale = 0;
			// Runs only on a device and only for the first failure since Start.
			if(!Application.isEditor && failad)
			{
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.LevelFailAd ();
				AdsManager.Instance.ShowLargeNative ();
				failad = false;

			}	
		}


		// Escape toggles pause only while refillingCheck.refillCheck is true and no failure panel
		// is up; the branch bodies mirror Resumed1 and Paused1.
		if(Input.GetKeyDown(KeyCode.Escape) && refillingCheck.refillCheck && !levelFailCheck)
		{
			if (resumed1.activeInHierarchy) {
				canvasObj.SetActive (true);
				Time.timeScale = 1;
				resumed1.SetActive (false);
				if (VolumeScript.checkSound == 0) {
					AudioListener.volume = 1;
				}
				if(!Application.isEditor)
				{
				AdsManager.Instance.hideBanner ();
				AdsManager.Instance.HideLargeNative ();
				}
			} 
			else {
				canvasObj.SetActive (false);
				Time.timeScale = 0;
				resumed1.SetActive (true);
				if (VolumeScript.checkSound == 1) {
					AudioListener.volume = 0;
				}

				AudioListener.volume = 0;
				if(!Application.isEditor)
				{
					AdsManager.Instance.showBanner ();
					AdsManager.Instance.PauseAD ();
					AdsManager.Instance.ShowLargeNative ();
				}
			}
		}

		// The bands share their end points, so the later check wins at a boundary: at speed 8 both
		// the 3–8 and 8–16 checks match, and step2 is left lit. A speed strictly between 0 and 3
		// matches no band, so the last lit segment stays.
		if (instance.speed == 0) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 3 && instance.speed <= 8) {
			step1.SetActive (true);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 8 && instance.speed <= 16) {
			step1.SetActive (false);
			step2.SetActive (true);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 16 && instance.speed <= 24) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (true);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 24 && instance.speed <= 32) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (true);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 32 && instance.speed <= 40) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (true);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 40 && instance.speed <= 48) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (true);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 48 && instance.speed <= 56) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (true);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 56 && instance.speed <= 64) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (true);
			step9.SetActive (false);
			step10.SetActive (false);
		}
		if (instance.speed >= 64 && instance.speed <= 72) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (true);
			step10.SetActive (false);
		}
		if (instance.speed >= 72 ) {
			step1.SetActive (false);
			step2.SetActive (false);
			step3.SetActive (false);
			step4.SetActive (false);
			step5.SetActive (false);
			step6.SetActive (false);
			step7.SetActive (false);
			step8.SetActive (false);
			step9.SetActive (false);
			step10.SetActive (true);
		}
		// Reward handshake: watchVideoftn (or other code) sets "GetReward" to "true". The flag is
		// reset before Refilling1 is called so the refill fires once instead of every frame.
		if (PlayerPrefs.GetString ("GetReward") == "true") {
			PlayerPrefs.SetString ("GetReward", "false");
			GasControllor.instance_.Refilling1 ();	
		}

	}
		
	/// <summary>
	/// Closes the failure panel and restarts time; clearing levelFailCheck lets Escape pause again.
	/// </summary>
	public void LevelClickFun()
	{
		levelFailed.SetActive (false);
		Time.timeScale = 1;
		levelFailCheck = false;
	}
	/// <summary>
	/// Hides every mission-complete panel.
	/// </summary>
	public void MissionGo()
	{
		
		missiontext1st.SetActive (false);
		missiontext2nd.SetActive (false);
		missiontext3rd.SetActive (false);
		missiontext4th.SetActive (false);
		missiontext5th.SetActive (false);

	}


	/// <summary>
	/// Each tag below is tested on its own, so one collider runs at most the one branch whose tag
	/// it carries.
	/// </summary>
	void OnTriggerEnter(Collider tMission)
	{

		// Mission 1 done: +150 coins (e.g. 0 becomes 150), unlocks level2, saves both keys at
		// once, then freezes time and mutes.
		if (tMission.gameObject.tag == "TM1") {

			takeMission1st.SetActive (false);
			missiontext1st.SetActive (true);
			canvasObj.SetActive(false);
			count += 150;
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			level2 = 1;
			PlayerPrefs.SetInt ("level2", level2);
			PlayerPrefs.Save ();
			AudioListener.volume = 0;
			Time.timeScale = 0;
			// Shows the completion ads only on a device and only once per scene load, shared
			// across TM1–TM4 through clearad.
			if(!Application.isEditor && clearad)
			{
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.LevelCompleteAD ();
				AdsManager.Instance.ShowLargeNative ();
				clearad = false;
			}

		}


		// Mission 2: +250 coins and unlocks level3. The 0.00001 scale is overwritten by 0 a few
		// lines later in the same call.
		if (tMission.gameObject.tag == "TM2") {
			missiontext2nd.SetActive (true);
			canvasObj.SetActive (false);
			Time.timeScale = 0.00001f;
			count += 250;
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			level3 = 1;
			PlayerPrefs.SetInt ("level3", level3);
			PlayerPrefs.Save ();
			AudioListener.volume = 0;
			Time.timeScale = 0;
			if(!Application.isEditor && clearad)
			{
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.LevelCompleteAD ();
				AdsManager.Instance.ShowLargeNative ();
				clearad = false;
			}

		}
		// Mission 3: +350 coins and unlocks level4.
		if (tMission.gameObject.tag == "TM3") {
			missiontext3rd.SetActive (true);
			canvasObj.SetActive (false);
			Time.timeScale = 0.00001f;
			count += 350;
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			level4 = 1;
			PlayerPrefs.SetInt ("level4", level4);
			PlayerPrefs.Save ();
			AudioListener.volume = 0;
			Time.timeScale = 0;
			if(!Application.isEditor && clearad)
			{
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.LevelCompleteAD ();
				AdsManager.Instance.ShowLargeNative ();
				clearad = false;
			}
		}
		// Mission 4: +500 coins and unlocks level5. Unlike the others, this branch leaves the
		// listener volume unchanged.
		if (tMission.gameObject.tag == "TM4") {
			missiontext4th.SetActive (true);
			canvasObj.SetActive (false);
			Time.timeScale = 0.00001f;
			count += 500;
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			level5 = 1;
			PlayerPrefs.SetInt ("level5", level5);
			PlayerPrefs.Save ();
			Time.timeScale = 0;
			if(!Application.isEditor && clearad)
			{
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.LevelCompleteAD ();
				AdsManager.Instance.ShowLargeNative ();
				clearad = false;
			}
		}
		// Mission 5 shows its panel and freezes time without adding coins or saving anything;
		// level5 is set only in memory.
		if (tMission.gameObject.tag == "TM5") {
			missiontext5th.SetActive (true);
			canvasObj.SetActive (false);
			level5 = 1;
			AudioListener.volume = 0;
			Time.timeScale = 0;


		}


		// A turn zone switches to the rBackCam view and leaves only cameraBtn visible;
		// OnTriggerExit switches back to rCCMainCamera.
		if (tMission.gameObject.tag == "Turn") {

			tonnel.frontCam.SetActive (false);
			tonnel.backCam.SetActive (false);
			tonnel.topCam.SetActive (false);
			tonnel.rBackCam.SetActive (true);
			tonnel.mainCamera.SetActive (false);
			tonnel.rCCMainCamera.SetActive (false);
			tonnel.internalCam.SetActive (false);
			tonnel.roofCam.SetActive (false);
			tonnel.l2BackCAm.SetActive (false);
			tonnel.frontCamBtn.SetActive (false);
			tonnel.backCamBtn.SetActive (false);
			tonnel.topCamBtn.SetActive (false);
			tonnel.rBackCamBtn.SetActive (false);
			tonnel.lBackCamBtn.SetActive (false);
			tonnel.cameraBtn.SetActive (true);
			tonnel.internalCamBtn.SetActive (false);
			tonnel.roofCamBtn.SetActive (false);
			tonnel.l2BackCAmBtn.SetActive (false);
		}
		// Tunnel entry forces the internal camera and its UI and sets tonal1 so other code can
		// tell the car is inside; exit reverses this.
		if (tMission.gameObject.tag == "TunalEnter") {

			tonnel.frontCam.SetActive (false);
			tonnel.backCam.SetActive (false);
			tonnel.topCam.SetActive (false);
			tonnel.rBackCam.SetActive (false);
			tonnel.mainCamera.SetActive (false);
			tonnel.rCCMainCamera.SetActive (false);
			tonnel.internalCam.SetActive (true);
			tonnel.roofCam.SetActive (false);
			tonnel.l2BackCAm.SetActive (false);
			tonnel.frontCamBtn.SetActive (false);
			tonnel.backCamBtn.SetActive (false);
			tonnel.topCamBtn.SetActive (false);
			tonnel.rBackCamBtn.SetActive (false);
			tonnel.lBackCamBtn.SetActive (false);
			tonnel.cameraBtn.SetActive (false);
			tonnel.internalCamBtn.SetActive (false);
			tonnel.roofCamBtn.SetActive (false);
			tonnel.l2BackCAmBtn.SetActive (false);
			tonnel.internalUI.SetActive (true);
			tonal1 = true;


		}

		if (tMission.gameObject.tag == "Path") {
			// Invoke runs on scaled time, so while the game is paused (timeScale 0) the 5 s hide
			// in Arrow is held back.
			Invoke ("Arrow", 5);
		}
		if (tMission.gameObject.tag == "Path1") {
			rightTurn1.SetActive (true);
			Invoke ("Arrow", 5);
		}
		if (tMission.gameObject.tag == "Path2") {
			leftTurn1.SetActive (true);
			Invoke ("Arrow", 5);
		}

		// Each checkpoint overwrites the shared static respawn pose with the matching marker's
		// position and euler rotation, so the last one crossed wins.
		if (tMission.gameObject.tag == "Reset1") {
			respawnPos = ResetPos1Obj.transform.position;
			respawnRot = ResetPos1Obj.transform.eulerAngles;
		}
		if (tMission.gameObject.tag == "Reset2") {
			respawnPos = ResetPos2Obj.transform.position;
			respawnRot = ResetPos2Obj.transform.eulerAngles;
		}
		if (tMission.gameObject.tag == "Reset3") {
			respawnPos = ResetPos3Obj.transform.position;
			respawnRot = ResetPos3Obj.transform.eulerAngles;
		}
		if (tMission.gameObject.tag == "Reset4") {
			respawnPos = ResetPos4Obj.transform.position;
			respawnRot = ResetPos4Obj.transform.eulerAngles;
		}
		if (tMission.gameObject.tag == "Reset5") {
			respawnPos = ResetPos5Obj.transform.position;
			respawnRot = ResetPos5Obj.transform.eulerAngles;
		}
		if (tMission.gameObject.tag == "Reset6") {
			respawnPos = ResetPos6Obj.transform.position;
			respawnRot = ResetPos6Obj.transform.eulerAngles;
		}
		if (tMission.gameObject.tag == "Reset7") {
			respawnPos = ResetPos7Obj.transform.position;
			respawnRot = ResetPos7Obj.transform.eulerAngles;
		}
		if (tMission.gameObject.tag == "wrong1") {
			wrongTurn1.SetActive(true);
			// Shows the wrong-way hint and hides it after 7 s of scaled time.
			Invoke ("wrong1WayFunc", 7);
		}
		if (tMission.gameObject.tag == "wrong2") {
			wrongTurn2.SetActive(true);
			Invoke ("wrong2WayFunc", 7);

		}

	}
	void wrong1WayFunc()
	{
		wrongTurn1.SetActive (false);
	}
	void wrong2WayFunc()
	{
		wrongTurn2.SetActive (false);

	}

	/// <summary>
	/// Tunnel exit restores rCCMainCamera and leaves internalCamBtn as the only visible camera
	/// button.
	/// </summary>
	void OnTriggerExit(Collider tonnal1)
	{
		if (tonnal1.gameObject.tag == "TunalEnter") {
			tonnel.frontCam.SetActive (false);
			tonnel.backCam.SetActive (false);
			tonnel.topCam.SetActive (false);
			tonnel.rBackCam.SetActive (false);
			tonnel.mainCamera.SetActive (false);
			tonnel.rCCMainCamera.SetActive (true);
			tonnel.internalCam.SetActive (false);
			tonnel.roofCam.SetActive (false);
			tonnel.l2BackCAm.SetActive (false);
			tonnel.frontCamBtn.SetActive (false);
			tonnel.backCamBtn.SetActive (false);
			tonnel.topCamBtn.SetActive (false);
			tonnel.rBackCamBtn.SetActive (false);
			tonnel.lBackCamBtn.SetActive (false);
			tonnel.cameraBtn.SetActive (false);
			tonnel.internalCamBtn.SetActive (true);
			tonnel.roofCamBtn.SetActive (false);
			tonnel.l2BackCAmBtn.SetActive (false);
			tonnel.internalUI.SetActive (false);
			tonal1 = false;
		}
		// Leaving a turn zone restores rCCMainCamera, with cameraBtn kept visible.
		if (tonnal1.gameObject.tag == "Turn") {

			tonnel.frontCam.SetActive (false);
			tonnel.backCam.SetActive (false);
			tonnel.topCam.SetActive (false);
			tonnel.rBackCam.SetActive (false);
			tonnel.mainCamera.SetActive (false);
			tonnel.rCCMainCamera.SetActive (true);
			tonnel.internalCam.SetActive (false);
			tonnel.roofCam.SetActive (false);
			tonnel.l2BackCAm.SetActive (false);
			tonnel.frontCamBtn.SetActive (false);
			tonnel.backCamBtn.SetActive (false);
			tonnel.topCamBtn.SetActive (false);
			tonnel.rBackCamBtn.SetActive (false);
			tonnel.lBackCamBtn.SetActive (false);
			tonnel.cameraBtn.SetActive (true);
			tonnel.internalCamBtn.SetActive (false);
			tonnel.roofCamBtn.SetActive (false);
			tonnel.l2BackCAmBtn.SetActive (false);


		}

	}





	/// <summary>
	/// Hides both arrows at once, so a timer from one Path trigger can also hide an arrow shown
	/// later by another.
	/// </summary>
	void Arrow()
	{
		rightTurn1.SetActive (false);
		leftTurn1.SetActive (false);

	}
	/// <summary>
	/// Unlike resume, this mutes unconditionally, whatever checkSound holds.
	/// </summary>
	public void Paused1()
	{ 
		canvasObj.SetActive (false);
		Time.timeScale = 0;
		resumed1.SetActive (true);
		if (VolumeScript.checkSound == 1) {
			AudioListener.volume = 0;
		}

		AudioListener.volume = 0;

		if(!Application.isEditor)
		{
			AdsManager.Instance.showBanner ();
			AdsManager.Instance.PauseAD ();
			AdsManager.Instance.ShowLargeNative ();
		}

	}
	/// <summary>
	/// Restores volume only when sound is enabled, so a muted player stays muted after resuming.
	/// </summary>
	public void Resumed1()
	{
		canvasObj.SetActive (true);
		Time.timeScale = 1;
		resumed1.SetActive (false);
		if (VolumeScript.checkSound == 0) {
			AudioListener.volume = 1;
		}
		if(!Application.isEditor)
		{
			AdsManager.Instance.hideBanner ();
			AdsManager.Instance.HideLargeNative ();
		}
	}

	public void checkfun4()
	{

	}
	/// <summary>
	/// Opens the quit prompt and freezes time; No1 closes it and restarts time.
	/// </summary>
	public void QuitApp1()
	{
		quit1btn.SetActive (true);
		Time.timeScale =0;

	}
	public void No1()
	{
		quit1btn.SetActive (false);
		Time.timeScale = 1;
		check2 = false;
	}
	public void Yes1()
	{
		Application.Quit ();

	}
	public void Checkfalsefun()
	{
		check2 = false;
	}
	public void ReStart1()
	{
		Application.LoadLevel ("LevelsScene");

	}
	/// <summary>
	/// Picks the car material from the store selection flags. When several are true, the last one
	/// wins, and a true matN needs changeMat1 to hold at least N entries.
	/// </summary>
	public void changeMat()
	{
		if(SlectionInStore.mat1)
			GetComponent<Renderer> ().material = changeMat1 [0];
		if(SlectionInStore.mat2)
			GetComponent<Renderer> ().material = changeMat1 [1];
		if(SlectionInStore.mat3)
			GetComponent<Renderer> ().material = changeMat1 [2];
		if(SlectionInStore.mat4)
			GetComponent<Renderer> ().material = changeMat1 [3];
		if(SlectionInStore.mat5)
			GetComponent<Renderer> ().material = changeMat1 [4];
		if(SlectionInStore.mat6)
			GetComponent<Renderer> ().material = changeMat1 [5];
		if(SlectionInStore.mat7)
			GetComponent<Renderer> ().material = changeMat1 [6];
	}

	/// <summary>
	/// On a device, Unity Ads is preferred and AppLovin is the fallback. In the editor it grants
	/// the reward directly by raising the flag that the next Update consumes.
	/// </summary>
	public void watchVideoftn()
	{
		if(!Application.isEditor)
		{
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				AdsManager.Instance.ShowRewardedUnityAdd ();
			} else {
				AdsManager.Instance.ShowApLovinRewardedVideo();
			}
		}
		else
		{
			PlayerPrefs.SetString ("GetReward", "true");
			PlayerPrefs.Save ();
		}
	}
}
