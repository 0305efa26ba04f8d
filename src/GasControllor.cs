/*
 * Drives the throttle: while the pedal is held, input rises by sensitivity per second, fuel burns
 * and fuelBar drains; when released, input falls at the same rate, and it is clamped to 0..1.
 * Running dry while pressing pauses the game with timeScale 0, mutes audio, hides the mission
 * canvas and shows refillPopup. Play stays paused until Refilling1 resumes it or
 * RefillingEndOfMoney shows the failed screen. The pedal state lives in the static pressing, set
 * by the pointer handlers, and Start publishes this instance in instance_.
 */
using UnityEngine;
using UnityEngine.UI;

public class GasControllor : MonoBehaviour
{
    
	public float sensitivity=3;
	
	public float input;
	
	
	
	public static bool pressing;
	public MissionConrol mControl;
	
	public float maxFuel = 100f;
	public float currentFuel;
	
	public float fuelUsageRate = 1f;
	public float fuelRefillRate = 100f;
	
	public GameObject refillPopup;
	public GameObject refillbtn;
	public Image fuelBar;
	/// <summary>
	/// fuelBar loses 0.3/waitTime per second on terrain, 0.01 with the default 30, and that amount
	/// divided by 2.5 off it.
	/// </summary>
	public float waitTime=30f;
	public bool refillCheck=true;
	public bool reverse1;
	public bool refillingFailed;
	
		
	public GameObject rFreverselight;
	public GameObject lFreverselight;
	
	
	
	public GameObject rReversedLight;
	public GameObject lRevesredLight;
	
	public GameObject refillingEndOfMoney;
	
	
	public Text pressing11;
	public Text drive11;
	public Text reverse11;
	public Text neutral11;
	public Text input11;
	public Text mtarque;
	
	public static GasControllor instance_;
	// Use this for initialization
	public void awake()
	{
		currentFuel=maxFuel;
	}
	void Start ()
	{
		instance_=this;
		currentFuel=maxFuel;
	}
	
	// Update is called once per frame

	void Update ()
	{
			if(pressing && RCCCarControllerV2.reversing1)
	{
		rFreverselight.SetActive(true);
		lFreverselight.SetActive(true);
		
		rReversedLight.SetActive(true);
		lRevesredLight.SetActive(true);
	     }
		else
		{
			rFreverselight.SetActive(false);
		    lFreverselight.SetActive(false);
			
			rReversedLight.SetActive(false);
			lRevesredLight.SetActive(false);
		}
		
		// On terrain both this block and the next run, so input rises at twice sensitivity and
		// fuel burns at fuelUsageRate plus fuelUsageRate/2.5, which is 1.4 per second with
		// defaults.
		if(pressing && currentFuel>0 && TerrianDust.terrian){
		
		input+=Time.deltaTime*sensitivity;
	    currentFuel-=fuelUsageRate*Time.deltaTime;
		
		fuelBar.fillAmount-=(0.3f/waitTime)*Time.deltaTime;
		
		}
		if(pressing && currentFuel>0)
		{
		
		input+=Time.deltaTime*sensitivity;
	    // Off terrain only this block runs: with defaults a full tank of 100 lasts 250 s, while
	    // the bar loses 0.004 per second, 1.0 over those 250 s.
	    currentFuel-=fuelUsageRate*Time.deltaTime/2.5f;
		
		
		
		fuelBar.fillAmount-=((0.3f/waitTime)*Time.deltaTime)/2.5f;
		
		}
		else
		{
			input-=Time.deltaTime*sensitivity;
		}
		// With timeScale 0 deltaTime is 0, so input and fuel stop changing, but Update keeps
		// running and repeats this block each frame while pressing stays true.
		if(pressing && currentFuel<=0)
		{
		   refillPopup.SetActive(true);
		   mControl.canvasObj.SetActive(false);
		   refillCheck=false;
		   AudioListener.volume=0;
		   Time.timeScale=0;
		
		
		}
		if(input<0)
		{
			input=0;
		}
		if(input>1)
		{
			input=1;
		}
		
	}
	
	/// <summary>
	/// In neutral the pedal is ignored and pressing is forced false.
	/// </summary>
	public void pointerDownFun() 
	{
		if(!RCCCarControllerV2.neutral1)
		{
		pressing=true;
		
		}
		if(RCCCarControllerV2.neutral1)
		{
		  pressing =false;
		}
	}

 

	public void pointerUpFun() 
	{
		pressing=false;
	}
	/// <summary>
	/// Resumes play. Sound returns only when VolumeScript.checkSound is 0, and the bar restarts
	/// full while currentFuel goes back to maxFuel.
	/// </summary>
	public void Refilling1()
	{
		Time.timeScale=1;
		refillPopup.SetActive(false);
		fuelBar.fillAmount=1f;
		currentFuel=maxFuel;
		refillCheck=true;
		mControl.canvasObj.SetActive(true);
		if(VolumeScript.checkSound==0)
		{
		 AudioListener.volume=1;
		}
	     
	}
	
	public void RefillingEndOfMoney()
	{
		refillingEndOfMoney.SetActive(false);
		refillPopup.SetActive(false);
		mControl.levelFailed.SetActive(true);
	}
}
