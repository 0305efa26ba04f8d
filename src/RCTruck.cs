/*
 * Drives a truck through public handler methods and keeps its wheel meshes in step with the
 * physics wheels. The handlers set gear flags, steer angles, and rear-wheel motor and brake
 * torque. Each physics step, FixedUpdate reads speed from the rigidbody, cuts torque at top speed,
 * spins every wheel mesh from its collider's rpm and turns the front meshes to the steer angle.
 * Touching a trigger tagged TM1 to TM5 brings up the next mission marker and freezes time until
 * OnGas sets the time scale back to 1.
 */
using UnityEngine;

public class RCTruck : MonoBehaviour {
	
	public WheelCollider TyreFR;
	public WheelCollider TyreFL;
	public WheelCollider TyreRL;
	public WheelCollider TyreRR;
	public WheelCollider TyreRL1;
	public WheelCollider TyreRL2;
	public WheelCollider TyreRL3;
	public WheelCollider TyreRR1;
	public WheelCollider TyreRR2;
	public WheelCollider TyreRR3;

	public Transform TyreFRTrans;

	public Transform TyreFLTrans;

	public Transform TyreRLTrans;

	public Transform TyreRRTrans;

	public Transform TyreRL1Trans;

	public Transform TyreRL2Trans;

	public Transform TyreRL3Trans;

	public Transform TyreRR1Trans;

	public Transform TyreRR2Trans;

	public Transform TyreRR3Trans;

	public float lowestSteerATSpeed = 50; //the speed at which the steering is at its lowest angle
	public float lowSpeedSteerAngle = 10; // steering angle at its highest
	public float highSpeedSteerAngle = 1;//travelling at top speed what angle will you steer at
	public float decellrationspeed = 20; //how quickly you come to a stop mph per second
	public float reverseSpeed = 30; // at what speed you will stop accelerating in reverse
	public float maxTarque = 50; //max power to the wheel
	public float maxBrakeTorque = 5000; //max amount of brake applied when breaking

	/// <summary>
	/// Scratch value reused in FixedUpdate to copy a wheel mesh's local euler angles, swap in the
	/// steer angle as y, and write them back.
	/// </summary>
	public Vector3 steerLock; //internal use only next to the steering
	public float currentSpeed; //internal use only speed in km per hour
	/// <summary>
	/// Compared with the rounded km/h speed: FixedUpdate zeroes rear motor torque at or above this
	/// value, and sets the forward flag from topSpeed - 3 upward.
	/// </summary>
	public float topSpeed; //at what speed you will stop accelerating forward
	public float speedFactor; //what the rigidbody should be travelling at for the current speed
	public float currentSteerAngle; //internal use only angle the physical wheel currently is steering

	public float rotationSpeed = 50; // how quickly you rotate(look up/down)

	public GameObject pause;
	public GameObject resume;
	public GameObject popUp;

	protected float timeScale;
	protected bool onTouchTorque;
	protected bool forward;
	protected bool reversed;
	/// <summary>
	/// Static, so every RCTruck shares it and it keeps its value across scene loads; FixedUpdate
	/// skips all its work while it is true.
	/// </summary>
	public static bool paused = false;

	public Rigidbody rigidbody;//the rigidbody for the car
	public GameObject rFbrakelight;//the right front brake light
	public GameObject lFbrakelight;//the left front brake light
	public GameObject rBrakelight;//the right back brake light
	public GameObject lBrakelight;//the left back brake light
	public GameObject rFreverselight;//the right front reverse light
	public GameObject lFreverselight;//the left front reverse light
	public GameObject rReversedLight;//the right back reverse light
	public GameObject lRevesredLight;//the left back reverse light

	/// <summary>
	/// Applied in Start as the rigidbody's centre of mass, in the body's local space, in place of
	/// the one Unity derives from the colliders.
	/// </summary>
	public Vector3 com;//the center of mass of car
	public Rigidbody rbody;

	/// <summary>
	/// Mission markers that OnTriggerEnter enables one after another; the missiontext objects are
	/// the matching messages, and OnGas hides all of them.
	/// </summary>
	public GameObject takeMission1st;
	public GameObject takeMission2nd;
	public GameObject takeMission3rd;
	public GameObject takeMission4th;
	public GameObject takeMission5th;
	public GameObject missiontext1st;
	public GameObject missiontext2nd;
	public GameObject missiontext3rd;
	public GameObject missiontext4th;
	public GameObject missiontext5th;
	
	void Start () {

		rbody = GetComponent<Rigidbody>();
		rbody.centerOfMass = com;//sets the center of mass of car to centerofmass
	
	}
	
	private static Quaternion origRotation;//the original rotation of the car
	public void Update() {

		}
	
	void FixedUpdate () {

		if(paused == false)
		{
			// Example: a velocity of 12.3 m/s forward gives 44.28, which rounds to 44 km/h; backward it is negative.
			currentSpeed = Vector3.Dot(rigidbody.velocity, transform.forward) * 3.6f; //calculate km per hour from the rigidbody velocity
			currentSpeed = Mathf.Round(currentSpeed); //round the speed to a whole number

			// Trace with topSpeed 60 and a speed of 60: rear torque goes to 0 and both gear flags
			// clear, then the next check sets forward back to true. The truck stays in forward
			// with no drive until OnGas applies torque again.
			if (currentSpeed >= topSpeed || currentSpeed <= -reverseSpeed) {//if speed is maxed out car stops accelerateing
				TyreRL.motorTorque = 0;
				TyreRR.motorTorque = 0;
				reversed = false;
				forward = false;
			}
			if (currentSpeed >= (topSpeed - 3)) {
				forward = true;
			}

			// rpm / 60 * 360 gives degrees per second, and Time.deltaTime scales that to this
			// step: 120 rpm is 720 degrees per second, or 14.4 degrees at a 0.02 s step. Only
			// TyreRL and TyreRR get motor torque, so the other wheels turn only as they roll.
			TyreFLTrans.Rotate(-TyreFL.rpm / 60 * 360 * Time.deltaTime, 0, 0);//wheel needs to spin so move the real wheel in rotation
			TyreFRTrans.Rotate(-TyreFR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRLTrans.Rotate(-TyreRL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRRTrans.Rotate(-TyreRR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRL1Trans.Rotate(-TyreRL1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRL2Trans.Rotate(-TyreRL2.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRL3Trans.Rotate(-TyreRL3.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRR1Trans.Rotate(-TyreRR1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRR2Trans.Rotate(-TyreRR2.rpm / 60 * 360 * Time.deltaTime, 0, 0);
			TyreRR3Trans.Rotate(-TyreRR3.rpm / 60 * 360 * Time.deltaTime, 0, 0);

			// Runs after the spin so the x angle just written is kept and only y is replaced. The
			// turn methods set both front colliders to the same angle, so taking each mesh's y
			// from the other collider gives the same result.
			steerLock=TyreFRTrans.localEulerAngles;
			steerLock.y = TyreFL.steerAngle;
			TyreFRTrans.localEulerAngles=steerLock;//steer the wheel to the desired angle in unity

			steerLock=TyreFLTrans.localEulerAngles;
			steerLock.y = TyreFR.steerAngle;
			TyreFLTrans.localEulerAngles=steerLock;//steer the wheel to the desired angle in unity
		}
	
	}
	
	public void OnClickBrake () {//braking functionality
		currentSpeed = rigidbody.velocity.magnitude * 3.6f; //calculate km per hour from the rigidbody velocity
		currentSpeed = Mathf.Round(currentSpeed); //round the speed to a whole number

		// Only the rear pair is braked, and their motor torque is zeroed at the same time; it
		// stays 0 after OffClickBrake until OnGas runs again.
		TyreRL.brakeTorque = maxBrakeTorque;
		TyreRR.brakeTorque = maxBrakeTorque;
		TyreRL.motorTorque = 0;
		TyreRR.motorTorque = 0;
		rFbrakelight.SetActive(true);//right front brake light true
		lFbrakelight.SetActive(true);//left front brake light true
		rBrakelight.SetActive(true);//right back brake light true
		lBrakelight.SetActive(true);//left back brake light true
		}
		
	
	
	public void OffClickBrake () {
			TyreRL.brakeTorque = 0;
			TyreRR.brakeTorque = 0;
		rFbrakelight.SetActive(false);//right front brake light false
		lFbrakelight.SetActive(false);//left front brake light false
		rBrakelight.SetActive(false);//right back brake light false
		lBrakelight.SetActive(false);//left back brake light false
		}
	
	
	//start : pause options
	
	public void OnClickPause()
	{
		
		// A time scale of 0 freezes the scene, and FixedUpdate also checks the paused flag set
		// alongside it.
		Time.timeScale = 0;
		paused = true;
		
		//"Stop" button invisible and "Play" button visable
		pause.SetActive(false);
		resume.SetActive(true);
	}
	
	public void OnclickResume()
	{
		// Only shows the pop-up; Resume does the actual unpausing, hides the pop-up and swaps the
		// buttons back.
		popUp.SetActive(true);
	}
	public void Resume()
	{
		
		Time.timeScale = 1;
		paused = false;
		
		// "Play" button invisible and "Stop" button visable
		popUp.SetActive(false);
		resume.SetActive(false);
		pause.SetActive(true);
	}
	
	public void Newgame()
	{
		// Reloads the first scene in the build settings; the static paused flag and the global
		// Time.timeScale are not part of the scene, so they are set back to running first.
		Time.timeScale = 1;
		paused = false;
		Application.LoadLevel(0);
	}
	//end : pause options
	
	//start: accelerate and reverse 
	public void OnGas() {
		// Gas also sets the time scale to 1 and hides every mission text, which is what ends the
		// freeze that a mission trigger starts.
		if (reversed) {//if in reverse gear
			TyreRL.motorTorque = -maxTarque;//wheel force
			TyreRR.motorTorque = -maxTarque;//wheel force
			rFreverselight.SetActive(true);//right front reverse light true
			lFreverselight.SetActive(true);//left front reverse light true
			rReversedLight.SetActive(true);//right back reverse light true
			lRevesredLight.SetActive(true);//left back reverse light true

			//Missionplay:game start
			Time.timeScale=1;
						
			missiontext1st.SetActive(false);
			missiontext2nd.SetActive(false);
			missiontext3rd.SetActive(false);
			missiontext4th.SetActive(false);
			missiontext5th.SetActive(false);
		}
		// Checked after reversed, so if both flags are true, the forward torque written here is
		// what remains.
		if (forward) {//if in forward gear
			TyreRL.motorTorque = maxTarque;//wheel forward
			TyreRR.motorTorque = maxTarque;//wheel forward
			rFreverselight.SetActive(false);//right front reverse light false
			lFreverselight.SetActive(false);//left front reverse light false
			rReversedLight.SetActive(false);//right back reverse light false
			lRevesredLight.SetActive(false);//left back reverse light false
			
			
			//Missionplay:game start
			Time.timeScale=1;
						
			missiontext1st.SetActive(false);
			missiontext2nd.SetActive(false);
			missiontext3rd.SetActive(false);
			missiontext4th.SetActive(false);
			missiontext5th.SetActive(false);
		}
	}
	
	/// <summary>
	/// Releases drive on the rear pair only; the gear flags and steering stay as they are.
	/// </summary>
	public void OffGas() {
			TyreRL.motorTorque = 0;
			TyreRR.motorTorque = 0;
	}
	//end: accelerate and reverse
	
	//start:right left front wheel control
	public void RightTurn() {//turn wheel to right
		// Fixed 15 degree angle, positive to the right, written to both front colliders so they
		// match.
		TyreFL.steerAngle = 15;
		TyreFR.steerAngle = 15;
	}
	
	public void LeftTurn() {//turn wheel to left
		TyreFL.steerAngle = -15;
		TyreFR.steerAngle = -15;
	}

	public void OffTurn() {//stop turning
		TyreFL.steerAngle =0;
		TyreFR.steerAngle =0;
	}
	//end:right left front wheel control
	
	//start:forward reserver
	public void Forward() {
		// Only selects the gear; the next OnGas applies the torque.
		forward = true;
		reversed = false;
	}
	
	public void Reverse() {
		reversed = true;
		forward = false;
	}
	//end:forward reserver
	
	//Missionplay
	void OnTriggerEnter(Collider tMission)
	{
		// Each TM trigger retires its own marker, enables the next one and freezes time with its
		// message shown; TM5 has no next marker. The tags are checked in separate ifs, and any
		// other tag changes nothing.
		if(tMission.gameObject.tag == "TM1")
		{
			takeMission1st.SetActive(false);
			takeMission2nd.SetActive(true);
			missiontext1st.SetActive(true);
			Time.timeScale=0;
		}
		
		if(tMission.gameObject.tag == "TM2")
		{
			takeMission2nd.SetActive(false);
			takeMission3rd.SetActive(true);
			missiontext2nd.SetActive(true);
			Time.timeScale=0;
		}
		
		if(tMission.gameObject.tag == "TM3")
		{
			takeMission3rd.SetActive(false);
			takeMission4th.SetActive(true);
			missiontext3rd.SetActive(true);
			Time.timeScale=0;
		}
		
		if(tMission.gameObject.tag == "TM4")
		{
			takeMission4th.SetActive(false);
			takeMission5th.SetActive(true);
			missiontext4th.SetActive(true);
			Time.timeScale=0;
		}
		
		if(tMission.gameObject.tag == "TM5")
		{
			takeMission5th.SetActive(false);
			missiontext5th.SetActive(true);
			Time.timeScale=0;
		}
	}
				
}
