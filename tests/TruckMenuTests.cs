// The truck game's menus: main menu, sound, loading, paint store, level select and the small scene helpers.
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class TruckMenuTests : EngineTest
{
	static SceneLoadMain Menu()
	{
		var menu = Wired(Make<SceneLoadMain>(), true);
		menu.gameObject.AddComponent<AudioSource>();
		return menu;
	}

	/// <summary>
	/// There are seven store materials, and Truck3 uses index 2. The dialog starts hidden so a test
	/// can see it open.
	/// </summary>
	static SlectionInStore Store()
	{
		var store = Wired(Make<SlectionInStore>(), true);
		store.gameObject.AddComponent<MeshRenderer>();
		store.changeMat = new Material[7];
		for (int i = 0; i < 7; i++) store.changeMat[i] = new Material();
		store.text2 = new GameObject("coins").AddComponent<Text>();
		store.dialogBox.SetActive(false);
		return store;
	}

	/// <summary>
	/// The key is released in a frame of its own, so each call is one separate press.
	/// </summary>
	static void Escape()
	{
		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Input.SetKey(KeyCode.Escape, false);
		Frames(1);
	}

	/// <summary>
	/// Start copies the saved coins (750), the level2 and level3 unlocks and the mute flag into the
	/// statics. level4 and level5 are expected to stay 0, and the ad banner to show.
	/// </summary>
	[Fact]
	public void T2_MenuStartCopiesSavedProgressAndShowsBanner()
	{
		PlayerPrefs.SetFloat("count", 750f);
		PlayerPrefs.SetInt("level2", 1);
		PlayerPrefs.SetInt("level3", 1);
		PlayerPrefs.SetInt("checkSound", 1);
		MissionConrol.count = 0f;
		MissionConrol.level2 = MissionConrol.level3 = MissionConrol.level4 = MissionConrol.level5 = 0;
		VolumeScript.checkSound = 0;

		Menu();
		Frames(1);

		Assert.Equal(750f, MissionConrol.count);
		Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { MissionConrol.level2, MissionConrol.level3, MissionConrol.level4, MissionConrol.level5 });
		Assert.Equal(1, VolumeScript.checkSound);
		Assert.True(((AdClient)AdsManager.Instance.banner).Shown);
		NoErrors();
	}

	/// <summary>
	/// Each steering choice sets its own flag, clears the other, shows its own on-button and the
	/// continue button.
	/// </summary>
	[Fact]
	public void T2_SteeringChoiceSetsItsFlagAndShowsContinue()
	{
		SceneLoadMain.steering2LR = SceneLoadMain.steering2Wheel = false;
		var menu = Menu();
		menu.continue1.SetActive(false);
		Frames(1);

		menu.Steering2WheelFun();
		Assert.True(SceneLoadMain.steering2Wheel);
		Assert.False(SceneLoadMain.steering2LR);
		Assert.True(menu.continue1.activeSelf);
		Assert.True(menu.WheelStrBtnOn.activeSelf);
		Assert.False(menu.lRArrowBtnOn.activeSelf);

		menu.Steering2LRFun();
		Assert.True(SceneLoadMain.steering2LR);
		Assert.False(SceneLoadMain.steering2Wheel);
		Assert.True(menu.lRArrowBtnOn.activeSelf);
		Assert.False(menu.WheelStrBtnOn.activeSelf);
	}

	[Fact]
	public void T2_StoreLoadsItsLoadingSceneAndShareHandsTitleAndStoreAddress()
	{
		var menu = Menu();
		Frames(1);

		// Share records its title and address in SocialNetworks.lastTitle and lastUrl.
		menu.ShareFunc();
		Assert.Equal("Syvavik truck driving simulator", SocialNetworks.lastTitle);
		Assert.Equal("https://play.google.com/store/apps/details?id=com.cargo.truck.driving.simulator", SocialNetworks.lastUrl);

		// The store button loads LoadingScene 5, which shows up in loaded after a frame.
		menu.StoreScene();
		Frames(1);
		Assert.Equal(new[] { "LoadingScene 5" }, loaded);
	}

	[Fact]
	public void T2_Check_EscapeWithPanelOpenClosesItInsteadOfQuitDialog()
	{
		VolumeScript.checkSound = 0;
		var menu = Menu();
		menu.Quitdia.SetActive(false);
		Frames(1);
		menu.Sel1Popup();

		// With the selection panel open, the first Escape closes it and shows play without the
		// quit dialog. Only the second Escape opens the quit dialog.
		Escape();
		Assert.False(menu.selStrBtn.activeSelf);
		Assert.True(menu.play.activeSelf);
		Assert.False(menu.Quitdia.activeSelf);

		Escape();
		Assert.True(menu.Quitdia.activeSelf);
		NoErrors();
	}

	/// <summary>
	/// A saved checkSound of 1 means muted, so the volume is 0 and mute1 shows. OffVolume sets the
	/// volume to 1 and saves 0, and OnVolume mutes again and saves 1.
	/// </summary>
	[Fact]
	public void T3_VolumeStartRestoresMuteAndButtonsToggleAndSaveIt()
	{
		PlayerPrefs.SetInt("checkSound", 1);
		var volume = Wired(Make<VolumeScript>(), true);
		Frames(1);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(volume.mute1.activeSelf);
		Assert.False(volume.sound1.activeSelf);

		volume.OffVolume();
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(volume.sound1.activeSelf);
		Assert.False(volume.mute1.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("checkSound", -1));

		volume.OnVolume();
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(volume.mute1.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("checkSound"));
	}

	[Fact]
	public void T4_LoadingScriptLoadsScenesAndGrowsBarUntilDone()
	{
		var screen = Make<LoadingScript>();
		screen.filling = screen.gameObject.AddComponent<Image>();
		screen.filling.fillAmount = 0f;
		// Kept through the load so that the test sees the bar stop once the load is done.
		Object.DontDestroyOnLoad(screen.gameObject);

		Frames(1);
		Assert.Empty(loaded);
		// After the first frame the bar is at 2.5 / 40 × 0.02 = 0.00125 and nothing has loaded.
		// The load of Scenes comes on the second frame.
		Assert.Equal(2.5f / 40f * 0.02f, screen.filling.fillAmount, 5);
		Frames(1);
		Assert.Equal(new[] { "Scenes" }, loaded);
		Frames(10);
		// Ten frames later the bar is at 0.0025, one step more than before, which shows it stopped
		// growing once the load was done.
		Assert.Equal(2 * 2.5f / 40f * 0.02f, screen.filling.fillAmount, 5);
	}

	[Fact]
	public void T5_StoreUsesSavedBalanceAndTruck3PaintIsBoughtWithSelectionfun2()
	{
		// Coins earned in mission 2 are saved under "count" while MissionConrol.count is stale.
		PlayerPrefs.SetFloat("count", 600f);
		MissionConrol.count = 0f;
		var store = Store();
		Frames(1);
		Assert.Equal("600", store.text2.text);

		// Truck3 shows material 2 and the lock and buy objects for paint 2.
		store.Truck3();
		Assert.Same(store.changeMat[2], store.GetComponent<Renderer>().material);
		Assert.True(store.lock2.activeSelf);
		Assert.True(store.buy2.activeSelf);

		// The paint costs 500: 600 - 500 leaves 100 in both the static and the saved balance.
		// mat22 is saved as bought and the level screen loads.
		store.Selectionfun2();
		Frames(1);
		Assert.Equal(100f, MissionConrol.count);
		Assert.Equal(100f, PlayerPrefs.GetFloat("count"));
		Assert.Equal(1, PlayerPrefs.GetInt("mat22"));
		Assert.Equal(new[] { "LevelsScene" }, loaded);
	}

	/// <summary>
	/// A balance of 200 is below the 500 that paint 2 costs, so the dialog opens and no coins,
	/// unlock or scene load change. Ok1 closes the dialog.
	/// </summary>
	[Fact]
	public void T5_Check_TooFewCoinsOpensDialogAndSpendsNothing()
	{
		PlayerPrefs.SetFloat("count", 200f);
		MissionConrol.count = 200f;
		var store = Store();
		Frames(1);
		store.Truck3();

		store.Selectionfun2();
		Frames(1);
		Assert.True(store.dialogBox.activeSelf);
		Assert.Equal(200f, MissionConrol.count);
		Assert.Equal(200f, PlayerPrefs.GetFloat("count"));
		Assert.False(PlayerPrefs.HasKey("mat22"));
		Assert.Empty(loaded);

		store.Ok1();
		Assert.False(store.dialogBox.activeSelf);
	}

	[Fact]
	public void T5_ShowcaseTurnsTruckSwipesAndSwitchesCameras()
	{
		var turner = Make<TruckRotation_Store>();
		turner.rotationsPerMinute = 1f;
		var swiped = Make<RotationInStore>();
		EngineHost.Run(1f);
		// One rotation per minute is 360 / 60 = 6 degrees a second, so 6 degrees after one second.
		Assert.Equal(6f, turner.transform.eulerAngles.y, 1);

		// A sideways swipe to the left turns the showcase 1.75 degrees a frame.
		Input.touchList.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(-5f, 0f) });
		// Two frames at 1.75 degrees each gives 3.5 degrees on y.
		Frames(2);
		Assert.Equal(3.5f, swiped.transform.eulerAngles.y, 3);
		// Upward swipes tilt it to 7 degrees on x and past 10 on z, downward ones as far the other way.
		Input.touchList[0] = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0f, 5f) };
		// Twelve frames is enough to reach the x and z limits. The 24 downward frames below reach
		// the opposite limits.
		Frames(12);
		Assert.True(Quaternion.Angle(swiped.transform.rotation, Quaternion.Euler(7f, 3.5f, 10.5f)) < 0.01f, swiped.transform.eulerAngles.ToString());
		Input.touchList[0] = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0f, -5f) };
		Frames(24);
		Assert.True(Quaternion.Angle(swiped.transform.rotation, Quaternion.Euler(-7f, 3.5f, -10.5f)) < 0.01f, swiped.transform.eulerAngles.ToString());

		var cams = Wired(Make<StoreCams>(), true);
		GameObject[] all = { cams.cam1, cams.cam2, cams.cam3, cams.cam4 };
		System.Action[] buttons = { cams.Cam1Fun, cams.Cam2Fun, cams.Cam3Fun, cams.Cam4Fun };
		for (int i = 0; i < 4; i++)
		{
			buttons[i]();
			// Button i lights camera (i + 1) % 4 only: Cam1Fun lights cam2, and Cam4Fun wraps
			// round to cam1.
			for (int c = 0; c < 4; c++) Assert.Equal(c == (i + 1) % 4, all[c].activeSelf);
		}
	}

	[Fact]
	public void T6_SavedLevel3LiftsItsLockWhileLevel4StaysLocked()
	{
		// A mission saved the unlock; the statics are stale until the level screen starts.
		PlayerPrefs.SetInt("level3", 1);
		MissionConrol.level2 = MissionConrol.level3 = MissionConrol.level4 = MissionConrol.level5 = 0;
		var levels = Wired(Make<LevelSceneScript>(), true);
		// After two frames the saved level3 unlock has lifted its lock, while level4, with nothing
		// saved, stays locked.
		Frames(2);
		Assert.False(levels.levlock3.activeSelf);
		Assert.True(levels.levlock4.activeSelf);
		NoErrors();
	}

	/// <summary>
	/// Both buttons set time running again from 0. They load Scenes 3 and LoadingScene 1, in that
	/// order.
	/// </summary>
	[Fact]
	public void T6_LevelButtonsLoadTheirScenesWithTimeRunning()
	{
		var select = Make<SlelectLevelScript>();
		Frames(1);
		Time.timeScale = 0f;
		select.GameScene3();
		Frames(1);
		Assert.Equal(1f, Time.timeScale);

		var loads = Make<SceneLoads>();
		Frames(1);
		Time.timeScale = 0f;
		loads.GameScene6();
		Frames(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { "Scenes 3", "LoadingScene 1" }, loaded);
	}

	[Fact]
	public void T6_DescriptionShowsOnlyTheSecondJob()
	{
		var description = Wired(Make<DescriptionScript>(), true);
		description.DespFun2();
		Assert.True(description.job2.activeSelf);
		Assert.False(description.job1.activeSelf || description.job3.activeSelf || description.job4.activeSelf
			|| description.job5.activeSelf || description.selObj.activeSelf);
	}

	/// <summary>
	/// GameScene5 loads LoadingScene and GameScene2 loads Scenes 2, and each sets the time scale
	/// back to 1.
	/// </summary>
	[Fact]
	public void T17_LoadLevel1ButtonsResumeTimeAndLoadTheirScenes()
	{
		Time.timeScale = 0f;
		Make<LoadLevel1Script>().GameScene5();
		Frames(1);
		Assert.Equal(1f, Time.timeScale);

		Time.timeScale = 0f;
		Make<LoadLevel1Script>().GameScene2();
		Frames(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { "LoadingScene", "Scenes 2" }, loaded);
		NoErrors();
	}

	/// <summary>
	/// The pause menu child is hidden and time set running at once, but the scene appears in loaded
	/// only after a frame. LoadURL passes its address on as given.
	/// </summary>
	[Fact]
	public void T17_SceneAndURLLoaderHidesPauseMenuThenLoadsAndOpensAddresses()
	{
		var root = new GameObject("menu");
		var pause = new GameObject("PauseMenu").AddComponent<PauseMenu>();
		pause.transform.parent = root.transform;
		var loader = root.AddComponent<SceneAndURLLoader>();
		Time.timeScale = 0f;

		loader.LoadURL("https://example.com/help");
		Assert.Equal("https://example.com/help", EngineHost.openedURL);

		loader.SceneLoad("Scenes 1");
		Assert.False(pause.gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Frames(1);
		Assert.Equal(new[] { "Scenes 1" }, loaded);
	}

	/// <summary>
	/// The click reloads the current scene, so Scenes 2 appears twice.
	/// </summary>
	[Fact]
	public void T17_LevelResetReloadsTheCurrentSceneOnClick()
	{
		EngineHost.LoadScene("Scenes 2");
		Make<LevelReset>().OnPointerClick(new PointerEventData(null));
		Frames(1);
		Assert.Equal(new[] { "Scenes 2", "Scenes 2" }, loaded);
	}

	/// <summary>
	/// With level2 at 1, quitting saves cards as 1.
	/// </summary>
	[Fact]
	public void T17_SavingGameSavesCardsOnQuit()
	{
		MissionConrol.level2 = 1;
		Make<SavingGameScript>();
		Frames(1);
		Application.Quit();
		Assert.Equal(1, PlayerPrefs.GetInt("cards"));
	}

	/// <summary>
	/// Activating the holder is enough to instantiate menuUI as a clone, with no frame needed.
	/// </summary>
	[Fact]
	public void T17_MenuSceneLoaderSpawnsTheMenu()
	{
		GameObject holder = Hidden("loader");
		holder.AddComponent<MenuSceneLoader>().menuUI = new GameObject("MenuUI");
		holder.SetActive(true);
		Assert.NotNull(GameObject.Find("MenuUI(Clone)"));
	}

	/// <summary>
	/// With an EventSystem present, two frames give no clone. After it is destroyed and a frame has
	/// passed, a new checker adds one.
	/// </summary>
	[Fact]
	public void T17_EventSystemCheckerAddsOneOnlyWhenTheSceneHasNone()
	{
		var prefab = new GameObject("EventSystemPrefab");
		var present = Make<EventSystem>();
		Make<EventSystemChecker>().eventSystem = prefab;
		Frames(2);
		Assert.Null(GameObject.Find("EventSystemPrefab(Clone)"));

		Object.Destroy(present.gameObject);
		Frames(1);
		Make<EventSystemChecker>().eventSystem = prefab;
		Frames(2);
		Assert.NotNull(GameObject.Find("EventSystemPrefab(Clone)"));
	}

	/// <summary>
	/// The static once flag lets only the first instance swap the menu for the game modes, and that
	/// instance clears it. A later instance leaves the menu showing.
	/// </summary>
	[Fact]
	public void T17_ToGameModeOpensGameModesOnce()
	{
		ToGameMode.once = true;
		var first = Wired(Make<ToGameMode>(), true);
		first.gameModeUI.SetActive(false);
		Frames(1);
		Assert.False(first.menuUI.activeSelf);
		Assert.True(first.gameModeUI.activeSelf);
		Assert.False(ToGameMode.once);

		var next = Wired(Make<ToGameMode>(), true);
		Frames(1);
		Assert.True(next.menuUI.activeSelf);
	}
}
