/*
 * Runs the main menu. On start it plays the attached audio and copies saved coins, unlocked levels
 * and the sound setting from PlayerPrefs into the static fields of MissionConrol and VolumeScript.
 * It also keeps the screen awake and shows a banner ad outside the editor. UI buttons call the
 * public methods to load scenes, open links, pick a steering mode or answer the quit dialog. The
 * steering choice is left in the static steering2LR and steering2Wheel flags, which
 * SteeringWheelMyCon reads every frame in the driving scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneLoadMain : MonoBehaviour {

	/// <summary>
	/// Steering2LRFun and Steering2WheelFun each set one of these flags true and the other false.
	/// Both start false, so neither steering mode is applied until the player makes a choice.
	/// </summary>
	public static bool steering2LR;
	public static bool steering2Wheel;

	public GameObject selStrBtn;
	public GameObject lRArrowBtnOn;
	public GameObject WheelStrBtnOn;
	public GameObject buttomBar;
	public GameObject fB;
	public GameObject google1;
	public GameObject tweeter1;
	public GameObject more1;
	public GameObject rate1;
	public GameObject share1;
	public GameObject vol1;
	public GameObject vol2;
	public GameObject play;
	public bool Check1;
	public bool Check3;

	public GameObject Quitdia;
	public GameObject yes1;
	public GameObject No1;
	public GameObject continue1;

	private bool quitad ;
	// Use this for initialization
	void Start()
	{
		quitad = false;
		AudioSource audio= GetComponent<AudioSource>();
		audio.Play ();
		// Play(44100) restarts the clip with a delay of 44100 samples, which is one second at the
		// 44.1 kHz reference rate.
		audio.Play (44100);
		
		
		//Add Coins
		MissionConrol.count = PlayerPrefs.GetFloat("count");
		
		//Scenes level get
		MissionConrol.level2 = PlayerPrefs.GetInt ("level2");
		// GetInt returns 0 for a key that was never saved, so on a first launch every level field
		// reads as 0, and so does checkSound below.
		MissionConrol.level3 = PlayerPrefs.GetInt ("level3");
		MissionConrol.level4 = PlayerPrefs.GetInt ("level4");
		MissionConrol.level5 = PlayerPrefs.GetInt ("level5");
	
		//Volume
		VolumeScript.checkSound = PlayerPrefs.GetInt("checkSound");
		
		// Let Screen On
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		//Advertisemnt Custom
		if (!Application.isEditor)
		{
			AdsManager.Instance.showBanner();

		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown (KeyCode.Escape) )
		{
			// Escape first closes whichever of the steering panel or the quit dialog is open and
			// restores the menu. Only when neither is showing does it open the quit dialog with
			// its native and quit ads.
			if ((selStrBtn.activeInHierarchy == true) || Quitdia.activeInHierarchy == true) {
				bothVanished();
				Quitdia.SetActive (false);
				
				print ("no quit ad");
				if (!Application.isEditor)
				{
					AdsManager.Instance.HideLargeNative();
				}
				
			}
			
			else {
				quitad = true;

				Quitdia.SetActive (true);
				if(quitad == true)
				{
					print ("quit ad");
					if (!Application.isEditor)
					{
						AdsManager.Instance.ShowLargeNative();
						AdsManager.Instance.QuitAD();
					}
					quitad = false;
				}
			}
		}
	}
	
	public void adsFunc1()
	{
	}
	
	public void BacktoMainMenu()
	{
		Application.LoadLevel("mainmenu1");
	}
	
	public void StoreScene()
	{
		Application.LoadLevel("LoadingScene 5");
	}
	
	public void levelsScene()
	{
		Application.LoadLevel("LevelsScene");
	}
	
	public void GameScene()
	{
		Application.LoadLevel("Scenes");
	}

	
	public void Steering2LRFun()
	{
		steering2LR = true;
		steering2Wheel = false;
		lRArrowBtnOn.SetActive (true);
		WheelStrBtnOn.SetActive (false);
		continue1.SetActive (true);
	}
	public void Steering2WheelFun()
	{
		steering2LR = false;
		steering2Wheel = true;
		WheelStrBtnOn.SetActive (true);
		lRArrowBtnOn.SetActive (false);
		continue1.SetActive (true);
	}

	public void Sel1Popup()
	{
		selStrBtn.SetActive (true);
		buttomBar.SetActive (false);
		fB.SetActive (false);
		google1.SetActive (false);
		tweeter1.SetActive (false);
		more1.SetActive (false);
		rate1.SetActive (false);
		share1.SetActive (false);
		vol1.SetActive (false);
		vol2.SetActive (false);
		play.SetActive (false);

		Check1 = true;
		Check3 = true;
	}

	public void bothVanished()
	{
		selStrBtn.SetActive (false);
		buttomBar.SetActive (true);
		more1.SetActive (true);
		rate1.SetActive (true);
		share1.SetActive (true);
		// A checkSound of 1 shows vol1 and 0 shows vol2; any other stored value leaves both
		// hidden. fB, google1 and tweeter1, which Sel1Popup hid, are not turned back on here.
		if (VolumeScript.checkSound == 1) {
			vol1.SetActive (true);
		}
		if (VolumeScript.checkSound == 0) {
			vol2.SetActive (true);
		}
		play.SetActive (true);
		// Check3, raised by Sel1Popup, stays true for two seconds after the panel closes, and then
		// Checkfalsefun1 clears it.
		Invoke ("Checkfalsefun1", 2f);
	}

	public void Checkfalsefun1()
	{
		Check3 = false;
	}



	public void  QuitYes()
	{
		// Application.Quit is ignored in the editor, so there the dialog simply closes.
		Application.Quit ();
		Quitdia.SetActive (false);
	}
	public void QuitNo()
	{
		Quitdia.SetActive (false);
		if (!Application.isEditor)
		{
			AdsManager.Instance.HideLargeNative();
		}
	}

	//link
	public void MoreAppFunc()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	public void ShareFunc()
	{
		// Hands a share title and the game's store address to SocialNetworks.ShareURL.
		SocialNetworks.ShareURL("Syvavik truck driving simulator","https://play.google.com/store/apps/details?id=com.cargo.truck.driving.simulator");
	}
	public void RateUsFunc()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.cargo.truck.driving.simulator");
	}
	public void fbFunc()
	{
		Application.OpenURL("https://www.facebook.com/melnevan");
	}
	public void tweeterFunc()
	{

	}
	public void GoogleFunc()
	{
		
	}
}
