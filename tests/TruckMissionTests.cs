// The truck missions: rewards, pause, gears and failing (T7), checkpoints (T8), fuel (T9) and ads (T16).
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds its scene with the EngineTest helpers (Hidden, Wired, Frames, EngineHost) and
/// checks both the static and PlayerPrefs state that the mission scripts share; most tests end with
/// NoErrors.
/// </summary>
public class TruckMissionTests : EngineTest
{
	/// <summary>Mission 1's scene: the truck with its controller and MissionConrol, and the gas pedal, started.</summary>
	static MissionConrol Level(out GasControllor gas, out RCCCarControllerV2 car)
	{
		// These statics outlive a test, so they are reset here; otherwise a flag or torque left by
		// one test would carry into the next.
		SlectionInStore.mat1 = SlectionInStore.mat2 = SlectionInStore.mat3 = SlectionInStore.mat4 = SlectionInStore.mat5 = SlectionInStore.mat6 = SlectionInStore.mat7 = false;
		VolumeScript.checkSound = 0;
		GasControllor.pressing = TerrianDust.terrian = RCCCarControllerV2.levfailed1 = false;
		// A nonzero torque to start from, so the gear test can see neutral drop it to 0.
		RCCCarControllerV2.engineTorque = 275f;
		// Built inactive so that all components and their cross-references are in place before
		// SetActive(true) runs their start-up code.
		GameObject truck = Hidden("truck");
		car = truck.AddComponent<RCCCarControllerV2>();
		MissionConrol mission = Wired(truck.AddComponent<MissionConrol>());
		gas = Wired(new GameObject("gasPedal").AddComponent<GasControllor>());
		// Links run both ways: the pedal knows the mission, the mission knows the pedal as
		// refillingCheck and the car as instance, and the car knows the pedal.
		gas.mControl = mission;
		mission.refillingCheck = gas;
		mission.instance = car;
		car.gasPedal = gas;
		truck.SetActive(true);
		// One frame lets start-up code run before the test acts.
		Frames(1);
		return mission;
	}

	/// <summary>
	/// Fakes a trigger hit: SendMessage calls OnTriggerEnter on every component of the target's
	/// GameObject, passing a fresh collider whose object carries the tag.
	/// </summary>
	static void Touch(Component target, string tag)
	{
		var other = new GameObject(tag) { tag = tag };
		target.SendMessage("OnTriggerEnter", other.AddComponent<BoxCollider>());
	}

	/// <summary>
	/// At rate 50 the tank loses about 20 per second (see the T9 fuel test), so rate 500 for 0.6 s
	/// burns about 120, enough to empty it and open the refill popup.
	/// </summary>
	static void Spend(GasControllor gas)
	{
		gas.fuelUsageRate = 500f;
		gas.pointerDownFun();
		EngineHost.Run(0.6f);
	}

	/// <summary>
	/// Pressed for one frame, then released for one, so two calls in a row read as two separate
	/// presses.
	/// </summary>
	static void Escape()
	{
		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Input.SetKey(KeyCode.Escape, false);
		Frames(1);
	}

	/// <summary>
	/// Order is drive, reverse, neutral, matching the arrays asserted below.
	/// </summary>
	static bool[] Gear(MissionConrol m) { return new[] { m.drive1.activeSelf, m.reverse1.activeSelf, m.nuetral2.activeSelf }; }

	[Fact]
	public void T7_MissionTriggersPayCoinsOntoTheSavedCountAndUnlockTheNextLevel()
	{
		// Seeding 100 makes the reward show as a sum: TM1 pays 150 (100 to 250), and TM3 later
		// adds 350 (250 to 600).
		PlayerPrefs.SetFloat("count", 100f);
		MissionConrol mission = Level(out _, out _);
		Touch(mission, "TM1");
		Assert.Equal(250f, PlayerPrefs.GetFloat("count"));
		Assert.Equal("250", mission.text1.text);
		Assert.Equal(1, PlayerPrefs.GetInt("level2"));
		Assert.True(mission.missiontext1st.activeSelf);
		// The mission-complete panel stops time.
		Assert.Equal(0f, Time.timeScale);

		// Only MissionConrol3 is attached here, so the TM3 reward path runs with no car or pedal
		// wired.
		EngineHost.LoadScene("Level3");
		GameObject truck = Hidden("truck");
		MissionConrol3 mission3 = Wired(truck.AddComponent<MissionConrol3>());
		truck.SetActive(true);
		Frames(1);
		Touch(mission3, "TM3");
		Assert.Equal(600f, PlayerPrefs.GetFloat("count"));
		Assert.Equal(1, PlayerPrefs.GetInt("level4"));
		Assert.True(mission3.missiontext3rd.activeSelf);
		NoErrors();
	}

	[Fact]
	public void T7_PauseAndQuitDialogStopTimeAndTheirButtonsRestartIt()
	{
		MissionConrol mission = Level(out _, out _);
		mission.Paused1();
		Assert.True(mission.resumed1.activeSelf);
		Assert.False(mission.canvasObj.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// Pausing also mutes sound through the global listener volume.
		Assert.Equal(0f, AudioListener.volume);
		mission.Resumed1();
		Assert.False(mission.resumed1.activeSelf);
		Assert.True(mission.canvasObj.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);

		mission.QuitApp1();
		Assert.True(mission.quit1btn.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		mission.No1();
		Assert.False(mission.quit1btn.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// Restart from a later mission's pause menu loads the level with time running.
		EngineHost.buildScenes.AddRange(new[] { "first", "menu", "level" });
		MissionConrol2 mission2 = Wired(Hidden("truck2").AddComponent<MissionConrol2>());
		mission2.gameObject.SetActive(true);
		Frames(1);
		mission2.Paused1();
		// ReStart1 is called while time is stopped, so the timeScale of 1 asserted after the frame
		// shows the restart sets time running again.
		mission2.ReStart1();
		Frames(1);
		Assert.Equal("level", loaded[loaded.Count - 1]);
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void T7_GearIndicatorFollowsTheControllerAndOverturningFailsTheLevel()
	{
		MissionConrol mission = Level(out _, out RCCCarControllerV2 car);
		car.SelectReverse();
		Frames(1);
		Assert.Equal(new[] { false, true, false }, Gear(mission));
		car.SelectNeutral();
		Frames(1);
		Assert.Equal(new[] { false, false, true }, Gear(mission));
		// Neutral also zeroes the static engine torque.
		Assert.Equal(0f, RCCCarControllerV2.engineTorque);
		car.SelectDrive();
		Frames(1);
		Assert.Equal(new[] { true, false, false }, Gear(mission));

		// Turning 180 degrees about x puts the truck upside down, which the next frame's check
		// treats as overturned.
		car.transform.eulerAngles = new Vector3(180f, 0f, 0f);
		Frames(1);
		Assert.True(mission.levelFailed.activeSelf);
		Assert.False(mission.canvasObj.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// LevelClickFun closes the failed panel and restores time.
		mission.LevelClickFun();
		Assert.False(mission.levelFailed.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void T7_CheckEscapeIsIgnoredWhileTheRefillPopupIsOpen()
	{
		MissionConrol mission = Level(out GasControllor gas, out _);
		Escape();
		Assert.True(mission.resumed1.activeSelf);
		Escape();
		Assert.False(mission.resumed1.activeSelf);

		// With the refill popup open and time stopped, Escape must neither open the pause panel
		// nor restart time.
		Spend(gas);
		Assert.True(gas.refillPopup.activeSelf);
		Escape();
		Assert.False(mission.resumed1.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void T8_CheckpointTriggersStoreTheRespawnPoint()
	{
		MissionConrol mission = Level(out _, out _);
		mission.ResetPos3Obj.transform.position = new Vector3(10f, 2f, 30f);
		mission.ResetPos3Obj.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Touch(mission, "Reset3");
		// Comparing the string form, one decimal as Vector3.ToString formats it, hides tiny float
		// errors from the Euler-angle round trip.
		Assert.Equal("(10.0, 2.0, 30.0)", MissionConrol.respawnPos.ToString());
		Assert.Equal("(0.0, 90.0, 0.0)", MissionConrol.respawnRot.ToString());

		// ResetingScript4 writes the same static respawn fields on MissionConrol, under its own
		// tag.
		var mission4 = Wired(new GameObject("truck4").AddComponent<ResetingScript4>());
		mission4.Reset4Pos2Obj.transform.position = new Vector3(-5f, 0f, 12f);
		mission4.Reset4Pos2Obj.transform.eulerAngles = new Vector3(0f, 180f, 0f);
		Touch(mission4, "Reset2222");
		Assert.Equal("(-5.0, 0.0, 12.0)", MissionConrol.respawnPos.ToString());
		Assert.Equal("(0.0, 180.0, 0.0)", MissionConrol.respawnRot.ToString());
		NoErrors();
	}

	[Fact]
	public void T8_OverturnedTruckStandsAtRestAtTheLastCheckpointAndDrivesOnAfterTheFailedPanel()
	{
		MissionConrol mission = Level(out GasControllor gas, out RCCCarControllerV2 car);
		// A Rigidbody lets the test give the truck speed and check that the reset zeroes it.
		var body = car.gameObject.AddComponent<Rigidbody>();
		mission.ResetPos2Obj.transform.position = new Vector3(10f, 2f, 30f);
		mission.ResetPos2Obj.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Touch(mission, "Reset2");
		// Moved away from the checkpoint and given speed, so that a reset to the checkpoint at
		// rest can be seen.
		car.transform.position = new Vector3(40f, 0f, 80f);
		body.velocity = new Vector3(0f, 0f, 12f);
		car.transform.eulerAngles = new Vector3(180f, 0f, 0f);
		Frames(1);
		Assert.True(mission.levelFailed.activeSelf);
		Assert.Equal("(10.0, 2.0, 30.0)", car.transform.position.ToString());
		Assert.Equal("(0.0, 90.0, 0.0)", car.transform.eulerAngles.ToString());
		Assert.Equal(Vector3.zero, body.velocity);

		mission.LevelClickFun();
		// After the failed panel is closed, holding gas for a second must give positive input, so
		// control comes back.
		gas.pointerDownFun();
		EngineHost.Run(1f);
		Assert.False(mission.levelFailed.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(gas.input > 0f);
		NoErrors();
	}

	[Fact]
	public void T8_CheckUnknownTagLeavesTheRespawnPoint()
	{
		MissionConrol mission = Level(out _, out _);
		var mission4 = Wired(new GameObject("truck4").AddComponent<ResetingScript4>());
		// Known values to compare against: Reset8 is a tag MissionConrol ignores, and Reset3,
		// though MissionConrol handles it, is ignored by ResetingScript4.
		MissionConrol.respawnPos = new Vector3(1f, 2f, 3f);
		MissionConrol.respawnRot = new Vector3(0f, 45f, 0f);
		Touch(mission, "Reset8");
		Touch(mission4, "Reset3");
		Assert.Equal("(1.0, 2.0, 3.0)", MissionConrol.respawnPos.ToString());
		Assert.Equal("(0.0, 45.0, 0.0)", MissionConrol.respawnRot.ToString());
		NoErrors();
	}

	[Fact]
	public void T9_HeldGasBurnsFuelUntilTheRefillPopupPausesAndRefillingResumes()
	{
		MissionConrol mission = Level(out GasControllor gas, out _);
		gas.fuelUsageRate = 50f;
		gas.pointerDownFun();
		EngineHost.Run(1f);
		Assert.Equal(1f, gas.input);
		// Rate 50 for one second leaves the fuel between 79 and 81.
		Assert.InRange(gas.currentFuel, 79f, 81f);
		Assert.True(gas.fuelBar.fillAmount < 1f);
		// After 1 + 4.2 s in all, the remaining fuel, about 80 at roughly 20 per second, is used
		// up, so the popup opens and pauses the game.
		EngineHost.Run(4.2f);
		Assert.True(gas.refillPopup.activeSelf);
		Assert.False(mission.canvasObj.activeSelf);
		Assert.Equal(0f, Time.timeScale);

		gas.Refilling1();
		Assert.False(gas.refillPopup.activeSelf);
		Assert.True(mission.canvasObj.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(gas.maxFuel, gas.currentFuel);
		Assert.Equal(1f, gas.fuelBar.fillAmount);

		// Another 5.2 s empties the refilled tank again; running out of money then closes the
		// popup and fails the level.
		EngineHost.Run(5.2f);
		gas.RefillingEndOfMoney();
		Assert.False(gas.refillPopup.activeSelf);
		Assert.True(mission.levelFailed.activeSelf);
		NoErrors();
	}

	[Fact]
	public void T9_RewardedVideoOfEitherNetworkRefillsAtTheNextUpdate()
	{
		MissionConrol mission = Level(out GasControllor gas, out _);
		// Not ready, the video network would report a failed video: only the other network can pay.
		foreach (bool ready in new[] { false, true })
		{
			Advertisement.ready = ready;
			Spend(gas);
			Assert.True(gas.refillPopup.activeSelf);
			Assert.Equal(0f, Time.timeScale);
			// watchVideoftn sets GetReward to "true" at once; the refill happens only on the next
			// frame's update, which sets it back to "false".
			mission.watchVideoftn();
			Assert.Equal("true", PlayerPrefs.GetString("GetReward"));
			Frames(1);
			Assert.False(gas.refillPopup.activeSelf);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(gas.maxFuel, gas.currentFuel);
			Assert.Equal("false", PlayerPrefs.GetString("GetReward"));
		}
		NoErrors();
	}

	[Fact]
	public void T9_CheckGasPedalIsIgnoredInNeutral()
	{
		Level(out GasControllor gas, out RCCCarControllerV2 car);
		car.SelectNeutral();
		gas.pointerDownFun();
		EngineHost.Run(1f);
		// In neutral a pointer-down never sets pressing, so there is no input and no fuel is
		// burned.
		Assert.False(GasControllor.pressing);
		Assert.Equal(0f, gas.input);
		Assert.Equal(gas.maxFuel, gas.currentFuel);
	}

	/// <summary>
	/// A minimal main menu; one frame lets SceneLoadMain start, after which the banner shows.
	/// </summary>
	static void Menu()
	{
		var menu = new GameObject("menu");
		menu.AddComponent<AudioSource>();
		menu.AddComponent<SceneLoadMain>();
		Frames(1);
	}

	[Fact]
	public void T16_MissionHidesTheMenuBannerAndPauseShowsItWithTheLargeNative()
	{
		Menu();
		AdsManager ads = AdsManager.Instance;
		// The cast to AdClient exposes the Shown flag that the asserts read.
		AdClient banner = (AdClient)ads.banner, native = (AdClient)ads.nativeExpress;
		Assert.True(banner.Shown);

		EngineHost.LoadScene("Level1");
		MissionConrol mission = Level(out _, out _);
		// The ads manager outlives the scene load, so the same instance and clients are checked.
		Assert.Same(ads, AdsManager.Instance);
		Assert.False(banner.Shown);
		mission.Paused1();
		Assert.True(banner.Shown);
		Assert.True(native.Shown);
		mission.Resumed1();
		Assert.False(banner.Shown);
		Assert.False(native.Shown);
		NoErrors();
	}

	[Fact]
	public void T16_LoadingScreenHidesTheBannerShowsAnInterstitialAndLoadsTheStore()
	{
		Menu();
		AdClient banner = (AdClient)AdsManager.Instance.banner, interstitial = (AdClient)AdsManager.Instance.interstitial;
		Assert.True(banner.Shown);

		EngineHost.LoadScene("loading");
		Make<LoadingScript6>().filling = new GameObject("bar").AddComponent<Image>();
		Frames(1);
		Assert.False(banner.Shown);
		// Counting from the first frame, the interstitial appears between 0.9 s and 1.1 s, and the
		// Store scene loads between 5.9 s and 6.1 s.
		EngineHost.Run(0.9f);
		Assert.False(interstitial.Shown);
		EngineHost.Run(0.2f);
		Assert.True(interstitial.Shown);
		EngineHost.Run(4.8f);
		Assert.Equal(new[] { "loading" }, loaded);
		EngineHost.Run(0.2f);
		Assert.Equal(new[] { "loading", "Store" }, loaded);
		NoErrors();
	}
}
