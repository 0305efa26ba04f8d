// The start: does the engine's part and no more. It builds each game's first scene from the real
// scripts, runs the engine's frames, and on each scene load builds the menu scene the code asks
// for, then prints what the menu's Start did. Usage: dotnet run --project example -- truck|bike
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static int Main(string[] args)
	{
		// With no argument the game name is empty, which matches neither choice and ends in the
		// usage message and exit code 2.
		string game = args.Length > 0 ? args[0] : "";
		// Reset has to come before any handler is added to SceneManager.sceneLoaded, because it
		// clears the scene events and would drop a handler added earlier.
		EngineHost.Reset();
		SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene loaded: " + scene.name);
		if (game == "truck") Truck();
		else if (game == "bike") Bike();
		else { Console.Error.WriteLine("usage: dotnet run --project example -- truck|bike"); return 2; }
		// Exceptions thrown by scripts are caught by the host and kept in errors while the frames
		// go on. Any one of them makes the exit code 1.
		foreach (Exception e in EngineHost.errors) Console.Error.WriteLine(e);
		return EngineHost.errors.Count == 0 ? 0 : 1;
	}

	/// <summary>
	/// Makes a child of parent, active unless told otherwise. The menu scenes pass false for panels
	/// and dialogs that start hidden.
	/// </summary>
	static GameObject Child(string name, GameObject parent, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static void Truck()
	{
		var splash = new GameObject("Splash").AddComponent<SplashLoadScene>();
		splash.loadTimer = 3f;
		splash.SceneName = "mainmenu1";
		splash.faderBlackGO = Child("FaderBlack", splash.gameObject, false);
		// Runs on every scene load from here on, but builds the menu objects only for the scene
		// the splash was given. The scene load itself builds nothing, so these objects are the
		// whole menu scene.
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			if (scene.name != "mainmenu1") return;
			var canvas = new GameObject("Canvas");
			var menuObject = new GameObject("MainMenu");
			menuObject.AddComponent<AudioSource>();
			var menu = menuObject.AddComponent<SceneLoadMain>();
			menu.selStrBtn = Child("SteeringPanel", canvas, false);
			menu.Quitdia = Child("QuitDialog", canvas, false);
			menu.continue1 = Child("Continue", canvas, false);
			var volume = new GameObject("Volume").AddComponent<VolumeScript>();
			volume.mute1 = Child("MuteIcon", canvas);
			volume.sound1 = Child("SoundIcon", canvas);
		};
		// 3.5 s in 0.02 s frames is 175 steps, longer than the 3 given as the splash's loadTimer.
		// The next 2 s (100 steps) let the menu scene's scripts run their Start and Update.
		EngineHost.Run(3.5f);
		EngineHost.Run(2f);
		Console.WriteLine("menu Start read: coins " + MissionConrol.count + ", unlocked levels 2-5: " + MissionConrol.level2 + " " + MissionConrol.level3 + " " + MissionConrol.level4 + " " + MissionConrol.level5);
		// Reset left AudioListener.volume at 1, so any other value printed here was set by the
		// menu's scripts.
		Console.WriteLine("sound: checkSound " + VolumeScript.checkSound + ", volume " + AudioListener.volume + ", music playing " + GameObject.Find("MainMenu").GetComponent<AudioSource>().isPlaying);
		// The cast holds because AdsManager creates its banner field as an AdClient. Shown is true
		// only once showBanner was called, since Awake only creates and loads the banner.
		Console.WriteLine("banner shown: " + ((GoogleMobileAds.Common.AdClient)AdsManager.Instance.banner).Shown);
	}

	static void Bike()
	{
		new GameObject("Splash").AddComponent<moveToMenu>();
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			if (scene.name != "menu") return;
			var canvas = new GameObject("Canvas");
			var music = new GameObject("Music");
			music.AddComponent<AudioSource>();
			var engineSound = new GameObject("EngineSound");
			engineSound.AddComponent<AudioSource>();

			var bikeParent = new GameObject("BikeParent");
			bikeParent.AddComponent<Animation>();
			// BikeParent is made inactive before its scripts are added, so they are not awoken
			// when added. The final printout reports whether the menu made it active.
			bikeParent.SetActive(false);
			var bike = bikeParent.AddComponent<bike_at_menu>();
			bike.anim_obj = Child("Rider", bikeParent);
			bike.anim_obj.AddComponent<Animation>();
			bike.bike_obj = Child("BikeMesh", bikeParent);
			bike.bike_obj.AddComponent<MeshRenderer>();
			bike.biker_obj = Child("RiderMesh", bikeParent);
			bike.biker_obj.AddComponent<MeshRenderer>();
			bike.bike = new Texture[] { new Texture() };
			bike.biker = new Texture[] { new Texture() };
			bike.footshadow = Child("FootShadow", bikeParent);
			bike.Engine_sound_obj = engineSound;
			bike.invoke_timer = 1;

			var handler = new GameObject("Categories").AddComponent<all_caterogy_handler>();
			handler.main_cat = Child("MainCategory", canvas, false);
			handler.track_Selection = Child("TrackSelection", canvas, false);
			handler.music_obj = music;

			var menuObject = new GameObject("MainMenu");
			// The menu object stays inactive while its fields are filled in. This way menu_start's
			// Awake and OnEnable run only at the SetActive(true) below, with every reference
			// already set.
			menuObject.SetActive(false);
			var menu = menuObject.AddComponent<menu_start>();
			menu.own_category = handler.main_cat;
			menu.model_selection_bg = Child("ModelSelection", canvas, false);
			menu.quit_bg = Child("QuitPanel", canvas, false);
			menu.bike_parent = bikeParent;
			menu.sound_btn = Child("SoundButton", canvas);
			menu.sound_btn.AddComponent<Image>();
			menu.music_btn = Child("MusicButton", canvas);
			menu.music_btn.AddComponent<Image>();
			// Each pair is named on then off, so the printout can show which sprite each button
			// ended with.
			menu.sound_onoff = new Sprite[] { new Sprite { name = "sound on" }, new Sprite { name = "sound off" } };
			menu.music_onoff = new Sprite[] { new Sprite { name = "music on" }, new Sprite { name = "music off" } };
			menu.music_obj = music;
			menu.bikeSounObj = engineSound;
			menuObject.SetActive(true);
		};
		// 4.5 s is 225 frames for the splash to reach the menu, then 3 s (150 frames) for the menu
		// to start and run.
		EngineHost.Run(4.5f);
		EngineHost.Run(3f);
		Console.WriteLine("menu shown: main category " + GameObject.Find("MainCategory").activeSelf + ", bike on show " + GameObject.Find("BikeParent").activeSelf);
		// Reset cleared PlayerPrefs, so the default 0 is printed unless a script saved Sound or
		// Music.
		Console.WriteLine("sound: Sound " + PlayerPrefs.GetInt("Sound", 0) + " (" + GameObject.Find("SoundButton").GetComponent<Image>().sprite.name + "), Music " + PlayerPrefs.GetInt("Music", 0) + " (" + GameObject.Find("MusicButton").GetComponent<Image>().sprite.name + ")");
		// Reset set sleepTimeout to SystemSetting, so NeverSleep here means a menu script changed
		// it.
		Console.WriteLine("music playing " + GameObject.Find("Music").GetComponent<AudioSource>().isPlaying + ", engine sound playing " + GameObject.Find("EngineSound").GetComponent<AudioSource>().isPlaying + ", screen kept awake " + (Screen.sleepTimeout == SleepTimeout.NeverSleep));
	}
}
