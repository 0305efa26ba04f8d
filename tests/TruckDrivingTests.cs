// Truck driving: pedals, lights, smoke, the controller and RCTruck, rough ground, steering mode,
// cameras and the small effects (T10-T14, T18).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.SceneUtils;
using Xunit;

/// <summary>
/// Many of the classes under test keep their state in static fields, such as pedal flags, engine
/// torque, brake force, camera and steering flags, and paint and level progress. Statics outlive
/// each test, so most tests first set the ones they read.
/// </summary>
public class TruckDrivingTests : EngineTest
{
	/// <summary>The names of the script's GameObject fields that are active, in field order.</summary>
	static string On(Component script)
	{
		// GetFields() with no binding flags returns public fields only, so private GameObject
		// fields never count. When none are active the join gives the empty string that several
		// asserts compare against.
		return string.Join(" ", script.GetType().GetFields().Where(f => !f.IsStatic && f.FieldType == typeof(GameObject))
			.Select(f => (GameObject)f.GetValue(script)).Where(go => go.activeSelf).Select(go => go.name));
	}

	/// <summary>
	/// Builds a tagged 20 by 1 by 20 box at the given point, at the origin by default. Tests use it
	/// both as ground under a ray or a moving object and as the collider handed to trigger
	/// handlers.
	/// </summary>
	static Collider Tagged(string tag, Vector3 position = default(Vector3))
	{
		var go = new GameObject(tag) { tag = tag };
		go.transform.position = position;
		var box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(20f, 1f, 20f);
		return box;
	}

	/// <summary>
	/// Clears all seven static paint flags of the store, since another test could have left one
	/// set, before tests that build a car controller.
	/// </summary>
	static void NoPaint()
	{
		SlectionInStore.mat1 = SlectionInStore.mat2 = SlectionInStore.mat3 = SlectionInStore.mat4 = false;
		SlectionInStore.mat5 = SlectionInStore.mat6 = SlectionInStore.mat7 = false;
	}

	/// <summary>
	/// One pointer event with no event system is shared by every pointer down and up call on the
	/// pedals.
	/// </summary>
	static readonly PointerEventData press = new PointerEventData(null);

	/// <summary>
	/// Held for five frames, the brake and reverse pedals each ramp their input to 0.3 and light
	/// four lamps each. Holding reverse also burns fuel.
	/// </summary>
	[Fact]
	public void T10_BrakePedalLightsBrakeLightsAndReversePedalLightsReverseAndBurnsFuel()
	{
		GasControllor.pressing = false;
		TerrianDust.terrian = false;
		GasControllor gas = Wired(Make<GasControllor>());
		RCCUIBrake brake = Wired(Make<RCCUIBrake>());
		RCCUIBackword back = Wired(Make<RCCUIBackword>());
		back.gasCont = gas;
		Frames(1);

		brake.OnPointerDown(press);
		back.OnPointerDown(press);
		Frames(5);
		Assert.Equal("rFbrakelight lFbrakelight rBrakelight lBrakelight", On(brake));
		Assert.Equal("rFreverselight lFreverselight rReversedLight lRevesredLight", On(back));
		Assert.Equal(0.3f, brake.input, 3);
		Assert.Equal(0.3f, back.input, 3);
		// Fuel is expected at 99.9 after the five frames with reverse held, and the fuel bar below
		// full.
		Assert.Equal(99.9f, gas.currentFuel, 3);
		Assert.True(gas.fuelBar.fillAmount < 1f);

		// Releasing both pedals turns every lamp off, so On returns the empty string for each.
		brake.OnPointerUp(press);
		back.OnPointerUp(press);
		Frames(1);
		Assert.Equal("", On(brake));
		Assert.Equal("", On(back));

		// Reversing on an empty tank brings up the refill popup and no reverse.
		gas.currentFuel = 0f;
		// The input is zeroed first, so the 0 asserted below shows that the press on an empty tank
		// did not raise it.
		back.input = 0f;
		back.OnPointerDown(press);
		Frames(1);
		Assert.True(gas.refillPopup.activeSelf && gas.refillbtn.activeSelf);
		Assert.Equal("", On(back));
		Assert.Equal(0f, back.input);
		NoErrors();
	}

	/// <summary>
	/// An indicator runs a one-second cycle, lit for the first half. The trace below expects it lit
	/// at 0.3 s, dark at 0.7 s, lit at 1.2 s and dark at 1.6 s.
	/// </summary>
	[Fact]
	public void T10_IndicatorsBlinkOnASecondCycleAndOneSideCancelsTheOther()
	{
		Lights lights = Wired(Make<Lights>());
		GameObject right = lights.rFindicaterLight, left = lights.lFindicaterlight;
		// Over 60 frames, the given side must be seen both lit and dark, and the other side must
		// never be lit.
		Action<GameObject, GameObject> blinksAlone = (side, other) => {
			bool on = false, off = false;
			for (int i = 0; i < 60; i++)
			{
				Frames(1);
				Assert.False(other.activeSelf);
				on |= side.activeSelf;
				off |= !side.activeSelf;
			}
			Assert.True(on && off);
		};
		lights.OnRightIndicatorLight();
		EngineHost.Run(0.3f);
		Assert.True(right.activeSelf && lights.rBindicaterlight.activeSelf);
		EngineHost.Run(0.4f);
		Assert.False(right.activeSelf || lights.rBindicaterlight.activeSelf);
		EngineHost.Run(0.5f);
		Assert.True(right.activeSelf);
		EngineHost.Run(0.4f);

		// Left starts while the right side waits to light again, then right while left is lit.
		Assert.False(right.activeSelf);
		// The left front and back lamps light at once, with no frame in between, even though the
		// right side was mid-cycle.
		lights.OnLeftIndicatorLight();
		Assert.True(left.activeSelf && lights.lBindicaterLight.activeSelf);
		blinksAlone(left, right);
		Assert.True(left.activeSelf);
		lights.OnRightIndicatorLight();
		blinksAlone(right, left);

		// One side switched on while the hazard lights blink stops them.
		lights.BothIndicatorOn();
		EngineHost.Run(0.3f);
		Assert.True(lights.lFindicaterlightD.activeSelf);
		lights.OnLeftIndicatorLight();
		blinksAlone(left, lights.lFindicaterlightD);
		NoErrors();
	}

	/// <summary>
	/// Smoke needs both brake input of at least 0.1 and speed of at least 10 km/h. Input 0.09 or
	/// speed 9.9 km/h each keep emission off.
	/// </summary>
	[Fact]
	public void T10_BrakeSmokeNeedsBrakeInputAndSpeedBothAtTheirThreshold()
	{
		RCCUIBrake pedal = Wired(Make<RCCUIBrake>());
		pedal.sensitivity = 0f;	// holds the input where the test puts it
		var truck = new GameObject("truck");
		Rigidbody body = truck.AddComponent<Rigidbody>();
		var car = truck.AddComponent<RCCCarControllerV2>();
		car.brakePedal = pedal;
		var smoke = new GameObject("smoke");
		ParticleSystem particles = smoke.AddComponent<ParticleSystem>();
		smoke.AddComponent<BrakeSmoke>().brakeSmoke = car;

		// 10 km/h divided by 3.6 is about 2.78 m/s, the velocity the controller converts back to
		// km/h.
		body.velocity = new Vector3(0f, 0f, 10f / 3.6f);	// 10 km/h
		pedal.input = 0.09f;
		Frames(1);
		Assert.False(particles.enableEmission);
		pedal.input = 0.1f;
		Frames(1);
		Assert.True(particles.enableEmission);
		body.velocity = new Vector3(0f, 0f, 9.9f / 3.6f);
		Frames(1);
		Assert.False(particles.enableEmission);
		NoErrors();
	}

	[Fact]
	public void T11_GasPedalDrivesTheWheelsInDriveAndReverseAndSpeedLightsItsStep()
	{
		// The rough-ground test leaves the static engine torque at 0 or 150, so it is set back to
		// 275 here.
		RCCCarControllerV2.engineTorque = 275f;
		RCCCarControllerV2.levfailed1 = false;
		GasControllor.pressing = false;
		TerrianDust.terrian = false;
		NoPaint();
		GasControllor gas = Wired(Make<GasControllor>());
		var truck = new GameObject("truck");
		Rigidbody body = truck.AddComponent<Rigidbody>();
		var car = truck.AddComponent<RCCCarControllerV2>();
		WheelCollider left = new GameObject("wheelRL").AddComponent<WheelCollider>();
		WheelCollider right = new GameObject("wheelRR").AddComponent<WheelCollider>();
		car.gasPedal = gas;
		car.drivenWheels = new[] { left, right };
		// The component is added to an inactive object and switched on only after Wired has run on
		// it, so it first runs with its fields set. instance is assigned afterwards.
		MissionConrol mission = Wired(Hidden(nameof(MissionConrol)).AddComponent<MissionConrol>());
		mission.gameObject.SetActive(true);
		mission.instance = car;

		// The controller reads the throttle at its physics step, a frame behind the pedal.
		gas.pointerDownFun();
		Frames(3);
		// After the first physics step the throttle is at 0.12, which gives 275 × 0.12 = 33 on the
		// driven wheel.
		Assert.Equal(275f * 0.12f, left.motorTorque, 2);
		// Half a second later the pedal input is at 1, so both driven wheels get the full 275.
		EngineHost.Run(0.5f);
		Assert.Equal(1f, gas.input);
		Assert.Equal(275f, left.motorTorque);
		Assert.Equal(275f, right.motorTorque);
		// Reverse negates the torque on both wheels and lights the reverse lamps held by the gas
		// pedal.
		car.SelectReverse();
		Frames(1);
		Assert.Equal(-275f, left.motorTorque);
		Assert.Equal(-275f, right.motorTorque);
		Assert.True(gas.rReversedLight.activeSelf && gas.lRevesredLight.activeSelf);

		// 10 m/s × 3.6 gives 36 km/h, and at that speed step5 must be the only active mission
		// object whose name starts with "step".
		body.velocity = new Vector3(0f, 0f, 10f);
		Frames(1);
		Assert.Equal(36f, car.speed, 3);
		Assert.Equal(new[] { "step5" }, On(mission).Split(' ').Where(n => n.StartsWith("step")));
		NoErrors();
	}

	[Fact]
	public void T11_RCTruckHandlersDriveBrakeSteerAndCutDriveAtTopSpeed()
	{
		// The static paused flag is cleared, since a pause left by another test would stop the
		// truck's handlers.
		RCTruck.paused = false;
		RCTruck rc = Wired(Make<RCTruck>());
		Rigidbody body = rc.gameObject.AddComponent<Rigidbody>();
		rc.rigidbody = body;
		rc.topSpeed = 60f;
		Frames(1);

		// Forward then OnGas puts 50 on each rear wheel. The brake sets 5000 brake torque, cuts
		// the drive and lights the brake lamps, and releasing it clears both.
		rc.Forward();
		rc.OnGas();
		Assert.Equal(50f, rc.TyreRL.motorTorque);
		Assert.Equal(50f, rc.TyreRR.motorTorque);
		rc.OnClickBrake();
		Assert.Equal(5000f, rc.TyreRL.brakeTorque);
		Assert.Equal(0f, rc.TyreRR.motorTorque);
		Assert.True(rc.rBrakelight.activeSelf && rc.lBrakelight.activeSelf);
		rc.OffClickBrake();
		Assert.Equal(0f, rc.TyreRR.brakeTorque);
		Assert.False(rc.rBrakelight.activeSelf);
		rc.Reverse();
		rc.OnGas();
		Assert.Equal(-50f, rc.TyreRL.motorTorque);
		Assert.True(rc.rReversedLight.activeSelf && rc.lRevesredLight.activeSelf);

		// A right turn sets the front steer angle to 15 degrees, and the wheel mesh follows after
		// a frame. A left turn gives -15 at once, and OffTurn returns to 0.
		rc.RightTurn();
		Frames(1);
		Assert.Equal(15f, rc.TyreFR.steerAngle);
		Assert.Equal(15f, rc.TyreFRTrans.localEulerAngles.y, 3);
		rc.LeftTurn();
		Assert.Equal(-15f, rc.TyreFL.steerAngle);
		rc.OffTurn();
		Assert.Equal(0f, rc.TyreFL.steerAngle);

		// A mission marker freezes the game with its message; the gas pedal takes it up again.
		rc.SendMessage("OnTriggerEnter", Tagged("TM1"));
		Assert.True(rc.takeMission2nd.activeSelf && rc.missiontext1st.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		rc.Forward();
		rc.OnGas();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(rc.missiontext1st.activeSelf);

		// Top speed is 60 km/h: at 59 km/h the drive stays at 50, and at 60 km/h both rear wheels
		// drop to 0.
		body.velocity = new Vector3(0f, 0f, 59f / 3.6f);
		Frames(1);
		Assert.Equal(50f, rc.TyreRR.motorTorque);
		body.velocity = new Vector3(0f, 0f, 60f / 3.6f);
		Frames(1);
		Assert.Equal(0f, rc.TyreRL.motorTorque);
		Assert.Equal(0f, rc.TyreRR.motorTorque);

		// New game from the pause menu starts the first scene running.
		EngineHost.buildScenes.AddRange(new[] { "first", "menu", "level" });
		rc.OnClickPause();
		rc.Newgame();
		Frames(1);
		Assert.Equal("first", loaded[loaded.Count - 1]);
		Assert.False(RCTruck.paused);
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void T12_RoughGroundRaisesDustWhileGasIsHeldThenStallsAndRecovers()
	{
		// Both statics are reset, because the stall sequence below changes them and asserts their
		// values.
		RCCCarControllerV2.engineTorque = 275f;
		RCCCarControllerV2.brake = 2500f;
		GasControllor.pressing = false;
		TerrianDust.terrian = false;
		GasControllor gas = Wired(Make<GasControllor>());
		// The Respawn box at the origin spans x from -10 to 10 under the truck's start, and the
		// Player box at x = 100 is the road.
		Tagged("Respawn");
		Tagged("Player", new Vector3(100f, 0f, 0f));
		// The object named dust stands for the truck. Its position picks the ground below it, and
		// its particle system shows the dust.
		var truck = new GameObject("dust");
		truck.transform.position = new Vector3(0f, 2f, 0f);
		ParticleSystem dust = truck.AddComponent<ParticleSystem>();
		truck.AddComponent<TerrianDust>().pressing1 = gas;

		Frames(1);
		Assert.False(dust.enableEmission);
		gas.pointerDownFun();
		Frames(1);
		Assert.True(dust.enableEmission);
		Assert.True(TerrianDust.terrian);
		// 0.46 s plus 3.4 s is 3.86 s of rough ground, and by then torque and pedal input are
		// still untouched. By 4.16 s the truck has stalled, with torque 0, brake 40000 and input
		// 0.
		EngineHost.Run(0.46f);
		// Moving over empty ground leaves the rough-ground state as it was.
		truck.transform.position = new Vector3(50f, 2f, 0f);	// over nothing: no change
		EngineHost.Run(3.4f);
		Assert.Equal(275f, RCCCarControllerV2.engineTorque);
		Assert.Equal(1f, gas.input);
		EngineHost.Run(0.3f);
		Assert.Equal(0f, RCCCarControllerV2.engineTorque);
		Assert.Equal(40000f, RCCCarControllerV2.brake);
		Assert.Equal(0f, gas.input);
		// About 4.5 s after the stall, the torque comes back at 150, below the normal 275.
		EngineHost.Run(4.5f);
		Assert.Equal(150f, RCCCarControllerV2.engineTorque);
		EngineHost.Run(0.4f);	// the last restore queued while on rough ground has run

		// Over the road the dust stops and the torque returns to 275.
		truck.transform.position = new Vector3(100f, 2f, 0f);
		Frames(1);
		Assert.Equal(275f, RCCCarControllerV2.engineTorque);
		Assert.False(dust.enableEmission);

		// A second of rough ground, then the road: what was queued there no longer stalls the truck.
		RCCCarControllerV2.brake = 2500f;
		truck.transform.position = new Vector3(0f, 2f, 0f);
		EngineHost.Run(1f);
		truck.transform.position = new Vector3(100f, 2f, 0f);
		// Nine seconds on the road is past the stall time of the earlier run, and the brake and
		// torque still hold their road values.
		EngineHost.Run(9f);
		Assert.Equal(2500f, RCCCarControllerV2.brake);
		Assert.Equal(275f, RCCCarControllerV2.engineTorque);
		NoErrors();
	}

	[Fact]
	public void T13_MenuSteeringChoiceShowsTheWheelOrTheArrows()
	{
		var car = Make<RCCCarControllerV2>();
		// Each arrow has both an Image and a Button, and both are expected to switch together.
		car.leftArrowUI = new GameObject("left", typeof(Image), typeof(Button));
		car.rightArrowUI = new GameObject("right", typeof(Image), typeof(Button));
		var steering = Make<SteeringWheelMyCon>();
		steering.same = car;
		steering.steeringMy = Hidden("wheel");
		Func<bool> arrowsShown = () => new[] { car.leftArrowUI, car.rightArrowUI }
			.All(a => a.GetComponent<Image>().enabled && a.GetComponent<Button>().enabled);

		// In wheel mode the wheel object shows, the arrows hide, and the static sting flag is set
		// while arrow is cleared. Arrow mode reverses all four.
		SceneLoadMain.steering2LR = false;
		SceneLoadMain.steering2Wheel = true;
		Frames(1);
		Assert.True(steering.steeringMy.activeSelf);
		Assert.False(car.leftArrowUI.GetComponent<Image>().enabled || car.rightArrowUI.GetComponent<Button>().enabled);
		Assert.True(RCCCarControllerV2.sting);
		Assert.False(RCCCarControllerV2.arrow);

		SceneLoadMain.steering2LR = true;
		SceneLoadMain.steering2Wheel = false;
		Frames(1);
		Assert.False(steering.steeringMy.activeSelf);
		Assert.True(arrowsShown());
		Assert.True(RCCCarControllerV2.arrow);
		Assert.False(RCCCarControllerV2.sting);
		NoErrors();
	}

	/// <summary>
	/// Each view leaves its own camera on plus the button for the next view, so the buttons form a
	/// cycle from front round to l2Back and back to front. The internal view also shows internalUI.
	/// </summary>
	[Fact]
	public void T14_EachCamsViewLeavesOneCameraAndItsNextButtonOn()
	{
		Cams cams = Wired(Make<Cams>());
		var views = new (Action press, string on)[] {
			(cams.FrontCam, "frontCam lBackCamBtn"),
			(cams.LBackCam, "mainCamera rBackCamBtn"),
			(cams.RBackCam, "rBackCam topCamBtn"),
			(cams.TopCam, "topCam backCamBtn"),
			(cams.BackCam, "backCam cameraBtn"),
			(cams.RccMainCamera, "rCCMainCamera internalCamBtn"),
			(cams.InternalCam, "internalCam roofCamBtn internalUI"),
			(cams.RoofCam, "roofCam l2BackCAmBtn"),
			(cams.L2BackCam, "l2BackCAm frontCamBtn"),
		};
		foreach (var view in views)
		{
			view.press();
			Assert.Equal(view.on, On(cams));
		}
		NoErrors();
	}

	[Fact]
	public void T14_CameraSwitchCyclesItsCamerasAndLabelsTheOneOn()
	{
		// Only the first camera starts active, and activating the host labels it.
		GameObject[] cameras = { new GameObject("Chase"), Hidden("Top"), Hidden("Cockpit") };
		GameObject host = Hidden("switch");
		var sw = host.AddComponent<CameraSwitch>();
		sw.objects = cameras;
		sw.text = Make<Text>("label");
		host.SetActive(true);
		Assert.Equal("Chase", sw.text.text);

		// NextCamera moves from index 0 to 1 and relabels. Two more presses wrap past index 2 back
		// to 0.
		sw.NextCamera();
		Assert.Equal(new[] { false, true, false }, cameras.Select(c => c.activeSelf));
		Assert.Equal("Top", sw.text.text);
		sw.NextCamera();
		sw.NextCamera();
		Assert.Equal(new[] { true, false, false }, cameras.Select(c => c.activeSelf));
		Assert.Equal("Chase", sw.text.text);
		NoErrors();
	}

	/// <summary>
	/// A 90-degree yaw points the target along +x. The follow camera settles 10 behind and 5 above,
	/// at (-10, 5, 0), facing the target. The look-at mark is 90 degrees off the start direction,
	/// and the first frame turns 9 of those degrees.
	/// </summary>
	[Fact]
	public void T14_FollowCameraSettlesBehindAndAboveAndLookAtTurnsSmoothly()
	{
		var target = new GameObject("truck").transform;
		target.rotation = Quaternion.Euler(0f, 90f, 0f);
		var follow = Make<SmoothFollowCSharp>();
		follow.transform.position = new Vector3(0f, 0f, 10f);
		follow.target = target;
		var look = Make<smoothlookAtCS>();
		look.target = new GameObject("mark").transform;
		look.target.position = new Vector3(10f, 0f, 0f);
		look.damping = 5f;

		Frames(1);
		Assert.Equal(9f, Vector3.Angle(Vector3.forward, look.transform.forward), 1);
		EngineHost.Run(5f);
		Vector3 at = follow.transform.position;
		Assert.True((at - new Vector3(-10f, 5f, 0f)).magnitude < 0.01f, at.ToString());
		Assert.True(Vector3.Angle(follow.transform.forward, target.position - at) < 0.1f);
		Assert.True(Vector3.Angle(look.transform.forward, Vector3.right) < 0.1f);
		NoErrors();
	}

	[Fact]
	public void T14_CameraButtonGoesBackToTheMainCameraButNotInTheMission2Tunnel()
	{
		MissionConrol.tonal1 = false;
		RCCCarControllerV2.camMov = false;
		RCCCarControllerV2.levfailed1 = false;
		NoPaint();
		var car = Make<RCCCarControllerV2>();
		Cams cams = Wired(Make<Cams>());
		Make<CamPos>().cam1Mov = cams;
		var mission = Wired(Hidden(nameof(MissionConrol2)).AddComponent<MissionConrol2>());
		mission.gameObject.SetActive(true);
		mission.tonnel = cams;
		// The front camera goes on first, so the main camera is not already on when ChangeCamera
		// runs.
		cams.FrontCam();

		// Outside the tunnel, ChangeCamera brings back the main camera and keeps camMov false.
		car.ChangeCamera();
		Frames(1);
		Assert.Equal("rCCMainCamera internalCamBtn", On(cams));
		Assert.False(RCCCarControllerV2.camMov);

		// A trigger tagged TunalEnter sets the static tonal1. While it is set, ChangeCamera gives
		// the internal camera and sets camMov.
		Collider tunnel = Tagged("TunalEnter");
		mission.SendMessage("OnTriggerEnter", tunnel);
		Assert.True(MissionConrol.tonal1);
		car.ChangeCamera();
		Frames(2);
		Assert.Equal("internalCam internalUI", On(cams));
		Assert.True(RCCCarControllerV2.camMov);

		// Leaving the trigger clears tonal1, and one frame later the main camera is back with
		// camMov false.
		mission.SendMessage("OnTriggerExit", tunnel);
		Assert.False(MissionConrol.tonal1);
		Frames(1);
		Assert.Equal("rCCMainCamera internalCamBtn", On(cams));
		Assert.False(RCCCarControllerV2.camMov);
		NoErrors();
	}

	/// <summary>
	/// While camMov is set, the camera moves in local space from (1, 2, 3) to (-5.89, 4.5, 4.52)
	/// over one second, linearly. At 0.5 s it is at the midpoint, for example x = (1 - 5.89) / 2 =
	/// -2.445.
	/// </summary>
	[Fact]
	public void T14_BackCamerasFollowTheCameraFlag()
	{
		RCCCarControllerV2.camMov = false;
		var l2 = Make<L2BackCamPos>();
		l2.transform.localPosition = new Vector3(1f, 2f, 3f);
		Cams cams = Wired(Make<Cams>());
		// The main camera is expected off after 1.1 s with the flag clear, and on once the flag
		// has been set for a second.
		Make<RBackCamPos>().cam1Mov = cams;

		EngineHost.Run(1.1f);
		Assert.True((l2.transform.localPosition - new Vector3(1f, 2f, 3f)).magnitude < 1e-4f);
		Assert.False(cams.rCCMainCamera.activeSelf);
		RCCCarControllerV2.camMov = true;
		EngineHost.Run(0.5f);
		Assert.True((l2.transform.localPosition - new Vector3(-2.445f, 3.25f, 3.76f)).magnitude < 1e-3f);	// halfway
		EngineHost.Run(0.5f);
		Assert.True((l2.transform.localPosition - new Vector3(-5.89f, 4.5f, 4.52f)).magnitude < 1e-4f);
		Assert.True(Quaternion.Angle(l2.transform.localRotation, Quaternion.Euler(16.18f, -14.1f, -1.96f)) < 0.01f);
		Assert.True(cams.rCCMainCamera.activeSelf);
		RCCCarControllerV2.camMov = false;
		Frames(1);
		// One frame after the flag clears, the camera has gone back 2% of the span, for example x
		// = -5.89 + 0.02 × 6.89 = -5.7522. A full second later it is home, at the identity
		// rotation.
		Assert.True((l2.transform.localPosition - new Vector3(-5.7522f, 4.45f, 4.4896f)).magnitude < 1e-3f);
		EngineHost.Run(1f);
		Assert.True((l2.transform.localPosition - new Vector3(1f, 2f, 3f)).magnitude < 1e-4f);
		Assert.True(Quaternion.Angle(l2.transform.localRotation, Quaternion.identity) < 0.01f);
		NoErrors();
	}

	/// <summary>
	/// The arrow's Image and Button and the Text are expected to switch together: hidden 0.16 s
	/// past each half-second mark and shown at 0.24 s.
	/// </summary>
	[Fact]
	public void T18_BlinkersHideInTheFirstFifthOfEachHalfSecond()
	{
		var arrow = new GameObject("arrow", typeof(Image), typeof(Button));
		arrow.AddComponent<ArrowBlinking>();
		var turn = new GameObject("turn", typeof(Text));
		turn.AddComponent<TurnBlinkScript>();
		Func<bool> shown = () => arrow.GetComponent<Image>().enabled && arrow.GetComponent<Button>().enabled;

		foreach (var (at, visible) in new[] { (0.16f, false), (0.24f, true), (0.66f, false), (0.74f, true), (1.16f, false), (1.44f, true) })
		{
			// Running for the gap to the sample time turns each pair's first value into an
			// absolute time.
			EngineHost.Run(at - Time.time);
			Assert.Equal(visible, shown());
			Assert.Equal(visible, turn.GetComponent<Text>().enabled);
		}
		NoErrors();
	}

	/// <summary>
	/// Emission is expected from 0 to 3 s, off from 3 to 4 s, on from 4 to 7 s, off from 7 to 8 s,
	/// and on again after that. The samples sit 0.1 s either side of each switch.
	/// </summary>
	[Fact]
	public void T18_SandStormEmitsThreeSecondsAndRestsOneAndAmbientSoundStarts()
	{
		var storm = new GameObject("storm", typeof(EllipsoidParticleEmitter));
		storm.AddComponent<SandStromScript>();
		var emitter = storm.GetComponent<EllipsoidParticleEmitter>();
		var sound = new GameObject("ambient", typeof(AudioSource));
		sound.AddComponent<AudioScriping>();

		foreach (var (at, emits) in new[] { (2.9f, true), (3.1f, false), (3.9f, false), (4.1f, true), (6.9f, true), (7.1f, false), (8.1f, true) })
		{
			EngineHost.Run(at - Time.time);
			Assert.Equal(emits, emitter.emit);
		}
		Assert.True(sound.GetComponent<AudioSource>().isPlaying);
		NoErrors();
	}

	/// <summary>
	/// Dust starts when the tyre leaves an object tagged Player and stops when it touches one.
	/// Leaving the untagged rock changes nothing.
	/// </summary>
	[Fact]
	public void T18_TyreDustStopsOnRoadContactAndComesBackWhenItEnds()
	{
		var dust = new GameObject("dust", typeof(ParticleSystem));
		var tyre = Make<TyreRR>();
		tyre.dust = dust;
		var road = new GameObject("road") { tag = "Player" };
		ParticleSystem particles = dust.GetComponent<ParticleSystem>();

		Frames(1);
		Assert.False(particles.enableEmission);
		tyre.SendMessage("OnCollisionExit", new Collision(road));
		Assert.True(particles.enableEmission);
		tyre.SendMessage("OnCollisionEnter", new Collision(road));
		Assert.False(particles.enableEmission);
		tyre.SendMessage("OnCollisionExit", new Collision(new GameObject("rock")));
		Assert.False(particles.enableEmission);
		tyre.SendMessage("OnCollisionExit", new Collision(road));
		Assert.True(particles.enableEmission);
		NoErrors();
	}

	/// <summary>
	/// The 128 by 128 texture is centred on (200, 100), so its corner is at 200 - 64 = 136 and 100
	/// - 64 = 36. The scaled GUI matrix set beforehand must be back after the rotated draw.
	/// </summary>
	[Fact]
	public void T18_RPMSmeterDrawsItsTextureAroundItsPositionAndPutsBackTheGUIMatrix()
	{
		var meter = Make<RPMSmeter>();
		meter.transform.localPosition = new Vector3(200f, 100f, 0f);
		meter.texture = new Texture2D();
		meter.angle = 30f;
		Matrix4x4 before = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(2f, 2f, 1f));
		GUI.matrix = before;

		Frames(1);
		var drawn = Assert.Single(GUI.Drawn);
		Assert.Equal(new Rect(136f, 36f, 128f, 128f), drawn.Key);
		Assert.Same(meter.texture, drawn.Value);
		Assert.Equal(before, GUI.matrix);
		NoErrors();
	}

	[Fact]
	public void T18_SelectTextureDressesBikeAndRiderFromItsSetsAgainFiveSecondsAfterAsked()
	{
		var bike = Hidden("opponent");
		var select = bike.AddComponent<Select_texture>();
		Renderer frame = new GameObject("bike_crb", typeof(MeshRenderer)).GetComponent<Renderer>();
		Renderer rider = new GameObject("biker-v3", typeof(MeshRenderer)).GetComponent<Renderer>();
		frame.transform.parent = bike.transform;
		rider.transform.parent = bike.transform;
		// There are five frame textures and ten rider textures. The asserts only require that each
		// renderer gets one from its own set.
		select.bike = Enumerable.Range(0, 5).Select(i => (Texture)new Texture2D()).ToArray();
		select.biker = Enumerable.Range(0, 10).Select(i => (Texture)new Texture2D()).ToArray();
		bike.SetActive(true);

		Frames(1);
		Assert.Contains(frame.material.mainTexture, select.bike);
		Assert.Contains(rider.material.mainTexture, select.biker);
		frame.material.mainTexture = rider.material.mainTexture = null;
		// invoked_func redresses after a five-second delay: at 4.9 s the texture is still null,
		// and at 5.1 s both are set.
		select.invoked_func();
		EngineHost.Run(4.9f);
		Assert.Null(frame.material.mainTexture);
		EngineHost.Run(0.2f);
		Assert.Contains(frame.material.mainTexture, select.bike);
		Assert.Contains(rider.material.mainTexture, select.biker);
		NoErrors();
	}

	[Fact]
	public void T18_PlaceTargetWithMouseMovesOntoTheClickedSurface()
	{
		// The camera sits 10 up and points straight down, so a ray through the screen centre meets
		// the top face of the box at the origin, at y = 0.5. The marker is expected at (0, 2, 0).
		var cam = new GameObject("camera", typeof(Camera)) { tag = "MainCamera" };
		cam.transform.position = new Vector3(0f, 10f, 0f);
		cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		Tagged("Untagged");
		var marker = Make<PlaceTargetWithMouse>();
		marker.transform.position = new Vector3(5f, 20f, 5f);
		Frames(1);

		Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		Input.SetMouseButton(0, true);
		Frames(1);
		Assert.True((marker.transform.position - new Vector3(0f, 2f, 0f)).magnitude < 1e-4f);
		NoErrors();
	}
}
