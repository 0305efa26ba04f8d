/*
 * Runs the HUD and mission flow for the player's vehicle. Each frame it copies the static gear
 * flags of RCCCarControllerV2 onto the drive, reverse and neutral indicators, raises the
 * level-failed panel, and toggles pause on Escape. Mission trigger zones add points to the static
 * count, unlock the next level in PlayerPrefs and freeze time until MissionGo is called. Other
 * zones switch the active camera and camera buttons held by tonnel, or show a direction arrow for
 * seven seconds. Start restores saved points and unlock flags and applies the material picked in
 * the store.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionConrol2 : MonoBehaviour {
	public GameObject takeMission2nd;
	public GameObject missiontext1st;
	public GameObject missiontext2nd;
	public GameObject missiontext3rd;
	public GameObject missiontext4th;
	public GameObject missiontext5th;
	/// <summary>
	/// Static, so it outlives this instance; Start reloads it from the "count" key and each mission
	/// trigger adds to it and saves it back.
	/// </summary>
	public static float count = 0;
	public float currentCount;
	public Text text1;
	/// <summary>
	/// Holds the cameras and their buttons; the trigger handlers set every listed one, turning one
	/// camera on and the others off.
	/// </summary>
	public Cams tonnel;
	public GameObject path1Traffic;
	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public static GameObject tBlink;
	public Material sBlink;
	public GameObject paused1;
	public GameObject resumed1;
	public  bool check2;
	public Material[] changeMat1;
	public static bool tonal1 = false;
	public GameObject target1Inds;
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
	/// <summary>
	/// True while the level-failed panel is up; it blocks the Escape toggle so Escape cannot
	/// restart time under that panel, and LevelClickFun clears it.
	/// </summary>
	public bool levelFailCheck;
	public GameObject canvasObj;
	public static Vector3 respawnRot;
	public static Vector3 respawnPos;
	/// <summary>
	/// Escape pausing works only while its refillCheck flag is true.
	/// </summary>
	public GasControllor refillingCheck;

	void Start () {

		// Reset here so a value left set in the Inspector cannot block Escape at scene start.
		levelFailCheck = false;
		changeMat ();
		// Missing keys read as 0, so a first run starts with 0 points and every level flag at 0.
		count = PlayerPrefs.GetFloat ("count");
		level2 = PlayerPrefs.GetInt ("level2");
		level3 = PlayerPrefs.GetInt ("level3");
		level4 = PlayerPrefs.GetInt ("level4");
		level5 = PlayerPrefs.GetInt ("level5");
		text1.text = count.ToString ();
		canvasObj.SetActive (true);
		// A checkSound of 1 mutes all audio and 0 plays it at full volume; any other value leaves
		// the volume as it was.
		if (VolumeScript.checkSound == 1) {
			AudioListener.volume = 0f;
		}
		if (VolumeScript.checkSound == 0) {
			AudioListener.volume = 1f;
		}
	}

	/// <summary>
	/// Awake runs before Start, so the gear display shows drive from the first frame until Update
	/// sees a flag from the car controller.
	/// </summary>
	void Awake () {
		drive1.SetActive (true);
		reverse1.SetActive (false);
		nuetral2.SetActive (false);
	}

	void Update () {

		// Each gear check sets all three indicators, so if several flags are true the last check
		// wins: forwarding beats neutral, which beats reversing.
		if (RCCCarControllerV2.reversing1 == true) {
			drive1.SetActive (false);
			reverse1.SetActive (true);
			nuetral2.SetActive (false);
		}
		if (RCCCarControllerV2.neutral1 == true) {
			drive1.SetActive (false);
			reverse1.SetActive (false);
			nuetral2.SetActive (true);
			// Neutral also zeroes the shared engine torque on every frame the flag stays set.
			RCCCarControllerV2.engineTorque = 0f;
		}
		if (RCCCarControllerV2.forwarding1 == true) {
			drive1.SetActive (true);
			reverse1.SetActive (false);
			nuetral2.SetActive (false);
		}
		if (RCCCarControllerV2.levfailed1 == true) {
			levelFailed.SetActive (true);
			// The flag is consumed so the panel is raised once; time stays frozen until
			// LevelClickFun runs.
			RCCCarControllerV2.levfailed1 = false;
			Time.timeScale = 0;
			levelFailCheck = true;
		}

		///////////////Key Esc;
		if (Input.GetKeyDown (KeyCode.Escape) && refillingCheck.refillCheck && levelFailCheck == false) {
			if (resumed1.activeInHierarchy == true) {
				Time.timeScale = 1;
				resumed1.SetActive (false);
				if (VolumeScript.checkSound == 0) {
					AudioListener.volume = 1f;
				}
			} else {
				Time.timeScale = 0;
				resumed1.SetActive (true);
				if (VolumeScript.checkSound == 1) {
					AudioListener.volume = 0f;
				}
				AudioListener.volume = 0f;
			}
		}
	}

	/// <summary>
	/// Must run for play to continue after a failure: it hides the panel, restarts time and lets
	/// Escape pause again.
	/// </summary>
	public void LevelClickFun () {
		levelFailed.SetActive (false);
		Time.timeScale = 1;
		levelFailCheck = false;
	}

	/// <summary>
	/// Closes whichever mission text a trigger opened and restarts time, which each mission zone
	/// left at 0.
	/// </summary>
	public void MissionGo () {
		Time.timeScale = 1;
		missiontext1st.SetActive (false);
		missiontext2nd.SetActive (false);
		missiontext3rd.SetActive (false);
		missiontext4th.SetActive (false);
		missiontext5th.SetActive (false);
	}
	/// <summary>
	/// Points per zone are TM1 150, TM2 250, TM3 350 and TM4 500; starting from 0, clearing them in
	/// order gives 150, 400, 750 and 1250.
	/// </summary>
	void OnTriggerEnter (Collider tMission) {
		if (tMission.gameObject.tag == "TM1") {
			takeMission2nd.SetActive (true);
			missiontext1st.SetActive (true);
			canvasObj.SetActive (false);
			count += 150;
			// Saved at once so the points survive a quit or restart before MissionGo.
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			path1Traffic.SetActive (true);
			target1Inds.SetActive (true);
			// TM1 unlocks level 2, and each later zone up to TM4 unlocks the next number the same
			// way.
			level2 = 1;
			PlayerPrefs.SetInt ("level2", level2);
			PlayerPrefs.Save ();
			Time.timeScale = 0;
		}
		if (tMission.gameObject.tag == "TM2") {
			missiontext2nd.SetActive (true);
			canvasObj.SetActive (false);
			Time.timeScale = 0.00001f;
			count += 250;
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			// TM2 to TM4 hide the traffic and target markers that TM1 turned on.
			path1Traffic.SetActive (false);
			target1Inds.SetActive (false);
			level3 = 1;
			PlayerPrefs.SetInt ("level3", level3);
			PlayerPrefs.Save ();
			Time.timeScale = 0;
		}
		if (tMission.gameObject.tag == "TM3") {
			missiontext3rd.SetActive (true);
			canvasObj.SetActive (false);
			Time.timeScale = 0.00001f;
			count += 350;
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			path1Traffic.SetActive (false);
			target1Inds.SetActive (false);
			level4 = 1;
			PlayerPrefs.SetInt ("level4", level4);
			PlayerPrefs.Save ();
			Time.timeScale = 0;
		}
		if (tMission.gameObject.tag == "TM4") {
			missiontext4th.SetActive (true);
			canvasObj.SetActive (false);
			Time.timeScale = 0.00001f;
			count += 500;
			PlayerPrefs.SetFloat ("count", count);
			PlayerPrefs.Save ();
			text1.text = count.ToString ();
			path1Traffic.SetActive (false);
			target1Inds.SetActive (false);
			level5 = 1;
			PlayerPrefs.SetInt ("level5", level5);
			PlayerPrefs.Save ();
			Time.timeScale = 0;
		}
		// Unlike TM1 to TM4, this sets level5 only in memory and adds no points.
		if (tMission.gameObject.tag == "TM5") {
			missiontext5th.SetActive (true);
			canvasObj.SetActive (false);
			level5 = 1;
			Time.timeScale = 0;
		}
		// Switches to the rBackCam view with only the general camera button visible; leaving the
		// same zone returns to rCCMainCamera.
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
		// Forces the internal camera and its UI on with every camera button hidden and raises
		// tonal1 on MissionConrol; OnTriggerExit undoes both.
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
			MissionConrol.tonal1 = true;
		}
		// Invoke counts scaled time, so the 7-second countdown halts while time is frozen. Arrow
		// hides all three arrows, so a pending call can hide an arrow shown later before that
		// arrow's own 7 seconds pass.
		if (tMission.gameObject.tag == "Path") {
			arrow1.SetActive (true);
			Invoke ("Arrow", 7);
		}
		if (tMission.gameObject.tag == "Path1") {
			arrow2.SetActive (true);
			Invoke ("Arrow", 7);
		}
		if (tMission.gameObject.tag == "Path2") {
			arrow3.SetActive (true);
			Invoke ("Arrow", 7);
		}
	}
	/// <summary>
	/// Both cases restore rCCMainCamera and differ only in the button that comes back:
	/// internalCamBtn after the tunnel, cameraBtn after the turn.
	/// </summary>
	void OnTriggerExit (Collider tonnal1) {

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
			MissionConrol.tonal1 = false;
		}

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
	/// Called only by name through Invoke, so renaming it stops the arrows from hiding.
	/// </summary>
	void Arrow () {
		arrow1.SetActive (false);
		arrow2.SetActive (false);
		arrow3.SetActive (false);
	}

	/// <summary>
	/// Button version of the Escape pause: freezes time, shows the resume panel and mutes whatever
	/// checkSound holds.
	/// </summary>
	public void Paused1 () {
		Time.timeScale = 0;
		resumed1.SetActive (true);
		if (VolumeScript.checkSound == 1) {
			AudioListener.volume = 0f;
		}
		AudioListener.volume = 0f;
	}

	public void Resumed1 () {
		Time.timeScale = 1;
		resumed1.SetActive (false);
		if (VolumeScript.checkSound == 0) {
			AudioListener.volume = 1f;
		}
	}

	public void checkfun4 () {
	}

	/// <summary>
	/// Opens the quit prompt and freezes time; No1 closes it and restarts time, and Yes1 exits.
	/// </summary>
	public void QuitApp1 () {
		quit1btn.SetActive (true);
		Time.timeScale = 0;
	}

	public void No1 () {
		quit1btn.SetActive (false);
		Time.timeScale = 1;
		check2 = false;
	}

	public void Yes1 () {
		Application.Quit ();
	}

	public void Checkfalsefun () {
		check2 = false;
	}

	/// <summary>
	/// Time scale carries over a scene load, so it is set back to 1 before build index 2 is loaded;
	/// otherwise the reloaded level would start frozen.
	/// </summary>
	public void ReStart1 () {
		Time.timeScale = 1;
		Application.LoadLevel (2);
	}

	/// <summary>
	/// Checks mat1 to mat7 in order, so if several are set the last one wins, and if none is set
	/// the renderer keeps its material. changeMat1 needs an entry at each index whose flag can be
	/// true, up to index 6 for mat7.
	/// </summary>
	public void changeMat () {
		if (SlectionInStore.mat1 == true) {
			transform.GetComponent<Renderer> ().material = changeMat1[0];
		}
		if (SlectionInStore.mat2 == true) {
			transform.GetComponent<Renderer> ().material = changeMat1[1];
		}
		if (SlectionInStore.mat3 == true) {
			transform.GetComponent<Renderer> ().material = changeMat1[2];
		}
		if (SlectionInStore.mat4 == true) {
			transform.GetComponent<Renderer> ().material = changeMat1[3];
		}
		if (SlectionInStore.mat5 == true) {
			transform.GetComponent<Renderer> ().material = changeMat1[4];
		}
		if (SlectionInStore.mat6 == true) {
			transform.GetComponent<Renderer> ().material = changeMat1[5];
		}
		if (SlectionInStore.mat7 == true) {
			transform.GetComponent<Renderer> ().material = changeMat1[6];
		}

	}
}
