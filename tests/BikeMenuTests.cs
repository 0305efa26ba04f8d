// Bike game, menu to race start (B1-B5): menu toggles and panels, bike shop, mode, tracks, intro and countdown.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test wires a scene by hand, setting the fields a scene file would, then presses buttons by
/// calling their public methods. It advances time with Frames (a count of frames) or EngineHost.Run
/// (seconds) and checks PlayerPrefs, activeSelf flags, button sprites and whether AudioSources
/// play. Every test ends with NoErrors.
/// </summary>
public class BikeMenuTests : EngineTest
{
	/// <summary>
	/// Returns the GameObject rather than the AudioSource so it fits fields that take objects;
	/// Playing reads the source back from it.
	/// </summary>
	static GameObject Audio(string name) { return new GameObject(name).AddComponent<AudioSource>().gameObject; }
	static Text Label(string name) { return new GameObject(name).AddComponent<Text>(); }
	/// <summary>
	/// Gives n separate Texture objects, so a test can tell by reference which skin a renderer
	/// received, as the Assert.Same on bike[1] does.
	/// </summary>
	static Texture[] Skins(int n) { return Enumerable.Range(0, n).Select(i => new Texture()).ToArray(); }
	static GameObject Model(string name) { return new GameObject(name).AddComponent<MeshRenderer>().gameObject; }

	// The menu scene, its panel listed before the bike: all_caterogy_handler opens the panel on its first frame.
	static menu_start Menu()
	{
		// One music source and one engine source are shared by menuEngineSound, bike_at_menu,
		// menu_start and all_caterogy_handler, so the audio checks in B1 see what any of them did.
		GameObject music = Audio("music"), engine = Audio("bike_sound");
		engine.AddComponent<menuEngineSound>().Engine_sound_obj = engine;
		GameObject panel = Hidden("menu_bg");
		var menu = panel.AddComponent<menu_start>();
		GameObject bike = Hidden("bike_parent");
		bike.AddComponent<Animation>();
		var atMenu = bike.AddComponent<bike_at_menu>();
		atMenu.anim_obj = new GameObject("biker_anim");
		atMenu.anim_obj.AddComponent<Animation>();
		atMenu.bike_obj = Model("bike");
		atMenu.biker_obj = Model("biker");
		atMenu.bike = Skins(2);
		atMenu.biker = Skins(2);
		atMenu.invoke_timer = 1;
		atMenu.footshadow = Hidden("footshadow");
		atMenu.Engine_sound_obj = engine;

		menu.own_category = Hidden("menu_cat");
		menu.model_selection_bg = Hidden("model_selection_bg");
		menu.quit_bg = Hidden("quit_bg");
		// The quit handler's menu_bg is the same panel menu_start sits on, which is how quit_no
		// can bring the menu back.
		var quit = menu.quit_bg.AddComponent<quit_cat_handler>();
		quit.own_cat = Hidden("quit_cat");
		quit.menu_bg = panel;
		menu.bike_parent = bike;
		menu.settings_pile = new GameObject("settings_pile");
		menu.settings_pile.AddComponent<Animator>();
		// Images are added so Icon can read which sprite a button shows: index 0 of sound_onoff
		// and music_onoff is expected while the sound is on, index 1 while it is off.
		menu.sound_btn = new GameObject("sound_btn").AddComponent<Image>().gameObject;
		menu.music_btn = new GameObject("music_btn").AddComponent<Image>().gameObject;
		menu.sound_onoff = new[] { new Sprite(), new Sprite() };
		menu.music_onoff = new[] { new Sprite(), new Sprite() };
		menu.music_obj = music;
		menu.bikeSounObj = engine;

		// all.main_cat is the menu panel itself, so the handler opens the menu_start object built
		// above.
		var all = Make<all_caterogy_handler>("canvas");
		all.main_cat = panel;
		all.track_Selection = Hidden("track_cat");
		all.music_obj = music;
		return menu;
	}

	static Sprite Icon(GameObject button) { return button.GetComponent<Image>().sprite; }
	static bool Playing(GameObject go) { return go.GetComponent<AudioSource>().isPlaying; }

	[Fact]
	public void B1_MenuSoundAndMusicButtonsSaveTheChoiceSwapIconsAndStopOrStartTheAudio()
	{
		menu_start menu = Menu();
		// One frame lets the start-up code run. With no Sound or Music key saved both read 0, so
		// the menu opens with both sources playing and the index-0 icons.
		Frames(1);
		Assert.True(menu.gameObject.activeSelf);
		Assert.True(Playing(menu.music_obj) && Playing(menu.bikeSounObj));
		Assert.Same(menu.sound_onoff[0], Icon(menu.sound_btn));
		Assert.Same(menu.music_onoff[0], Icon(menu.music_btn));

		// Each toggle flips its saved key from 0 to 1, swaps its icon to index 1 and stops its
		// source.
		menu.sound_on_off();
		menu.music_on_off();
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Same(menu.sound_onoff[1], Icon(menu.sound_btn));
		Assert.Same(menu.music_onoff[1], Icon(menu.music_btn));
		Assert.False(Playing(menu.music_obj) || Playing(menu.bikeSounObj));

		// The next visit keeps both off: all_caterogy_handler plays the music only when Music is 0.
		EngineHost.LoadScene("menu");
		menu = Menu();
		Frames(1);
		Assert.False(Playing(menu.music_obj) || Playing(menu.bikeSounObj));
		Assert.Same(menu.sound_onoff[1], Icon(menu.sound_btn));
		Assert.Same(menu.music_onoff[1], Icon(menu.music_btn));

		menu.sound_on_off();
		menu.music_on_off();
		// The default of 1 makes the check strict: a deleted key would read 1, so reading 0 shows
		// the toggle saved 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("Music", 1));
		Assert.Same(menu.sound_onoff[0], Icon(menu.sound_btn));
		Assert.Same(menu.music_onoff[0], Icon(menu.music_btn));
		Assert.True(Playing(menu.music_obj) && Playing(menu.bikeSounObj));
		NoErrors();
	}

	[Fact]
	public void B1_MenuQuitDialogGoesBack_SettingsPileOpensAndCloses_LinksOpenTheirAddresses()
	{
		menu_start menu = Menu();
		Frames(1);
		var quit = menu.quit_bg.GetComponent<quit_cat_handler>();
		GameObject footshadow = menu.bike_parent.GetComponent<bike_at_menu>().footshadow;
		// quit() is expected to hide the menu panel, its category, the bike and the bike's
		// footshadow, and to show the quit panel and its category; quit_no undoes each of these.
		menu.quit();
		Assert.True(menu.quit_bg.activeSelf && quit.own_cat.activeSelf);
		Assert.False(menu.gameObject.activeSelf || menu.own_category.activeSelf || menu.bike_parent.activeSelf || footshadow.activeSelf);
		quit.quit_no();
		Assert.False(menu.quit_bg.activeSelf || quit.own_cat.activeSelf);
		Assert.True(menu.gameObject.activeSelf && menu.own_category.activeSelf && menu.bike_parent.activeSelf && footshadow.activeSelf);

		// Presses alternate the Animator's played state between open and close. The third press,
		// made after 3.1 seconds of running, must open the pile again.
		Animator pile = menu.settings_pile.GetComponent<Animator>();
		menu.settings_pile_func();
		Assert.Equal("settings_pile_open", pile.playedState);
		menu.settings_pile_func();
		Assert.Equal("settings_pile_close", pile.playedState);
		EngineHost.Run(3.1f);
		menu.settings_pile_func();
		Assert.Equal("settings_pile_open", pile.playedState);

		// Each link button should leave its own address in EngineHost.openedURL, where
		// Application.OpenURL records it.
		var links = new (System.Action press, string url)[] {
			(menu.more_rate_us, "https://play.google.com/store/apps/details?id=com.example.bikegame"),
			(menu.facebook, "https://www.facebook.com/examplestudio"),
			(menu.Youtube, "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID"),
			(menu.turboGameLink, "https://play.google.com/store/apps/details?id=com.example.carracing"),
			(menu.sportsBikeLink, "https://play.google.com/store/apps/details?id=com.example.bikeracing") };
		foreach (var link in links) {
			link.press();
			Assert.Equal(link.url, EngineHost.openedURL);
		}

		menu.quit();
		// EngineHost.quit is the flag that Application.Quit sets.
		quit.quit_yes();
		Assert.True(EngineHost.quit);
		NoErrors();
	}

	// The bike shop panel as the menu's play button opens it.
	static model_selection Shop()
	{
		GameObject bike = Hidden("bike_parent");
		bike.AddComponent<Animation>();
		var show = bike.AddComponent<bike_at_model_selection>();
		show.anim_obj = new GameObject("biker_anim");
		show.anim_obj.AddComponent<Animation>();
		show.bike_obj = Model("bike");
		show.biker_obj = Model("biker");
		show.bike = Skins(5);
		show.biker = Skins(5);
		// A timer_to_stop of 0.5 s is shorter than the 0.6 s that Shop runs at its end, so the
		// bike has stopped before a test starts.
		show.timer_to_stop = 0.5f;

		GameObject panel = Hidden("model_selection_bg");
		var shop = panel.AddComponent<model_selection>();
		shop.own_category = Hidden("model_cat");
		shop.mode_selection_bg = Hidden("mode_selection_bg");
		shop.main_menu_bg = Hidden("menu_bg");
		shop.inap_bg = Hidden("inap_bg");
		shop.bike_parent = bike;
		shop.bikeSounObj = Audio("bike_sound");
		shop.lock_panel = Hidden("lock");
		shop.lock_panel.AddComponent<rotate_lock>();
		shop.purchase_btn = Hidden("purchase_btn");
		shop.play_btn = Hidden("play_btn");
		shop.inap_dia = Hidden("inap_dia");
		shop.cash_to_unlock = Label("cash_to_unlock");
		shop.total_cash = Label("total_cash");
		shop.acc_filer = new GameObject("acc").AddComponent<Image>();
		shop.speed_filer = new GameObject("speed").AddComponent<Image>();
		shop.handle_filler = new GameObject("handling").AddComponent<Image>();
		shop.purchaseEffect = new GameObject("purchase_effect");
		// The panel is activated only after every field is set, so the shop's start-up code finds
		// them all wired.
		panel.SetActive(true);
		EngineHost.Run(0.6f);	// the first bike drives in and stops
		return shop;
	}

	[Fact]
	public void B2_LockedBikeShowsItsPrice_PurchaseUnlocksIt_NextSavesIt_TheRaceGivesItsLimits()
	{
		// 30000 cash covers bike 1's 25000 price with 5000 left, which is the figure the purchase
		// checks expect in PlayerPrefs and in total_cash.
		PlayerPrefs.SetInt("Cash", 30000);
		model_selection shop = Shop();
		// next_biker moves from bike 0 to bike 1, which is expected to be locked and priced.
		shop.next_biker();
		Assert.True(shop.lock_panel.activeSelf && shop.purchase_btn.activeSelf);
		Assert.False(shop.play_btn.activeSelf);
		Assert.Equal("25000", shop.cash_to_unlock.text);
		Assert.Equal(0.54f, shop.speed_filer.fillAmount);
		EngineHost.Run(0.5f);
		// After 0.5 s the lock icon is expected at 320° about z; a precision of 1 compares to one
		// decimal place.
		Assert.Equal(320f, shop.lock_panel.transform.eulerAngles.z, 1);

		shop.purchase();
		Assert.Equal(5000, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("5000", shop.total_cash.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Biker_1_unlocked"));
		Assert.False(shop.lock_panel.activeSelf || shop.purchase_btn.activeSelf);
		Assert.True(shop.play_btn.activeSelf);

		// next saves the chosen bike as Play_with_bike 1 and hands over to the mode panel, hiding
		// the shop and the bike.
		shop.next();
		Assert.Equal(1, PlayerPrefs.GetInt("Play_with_bike"));
		Assert.True(shop.mode_selection_bg.activeSelf);
		Assert.False(shop.gameObject.activeSelf || shop.bike_parent.activeSelf);

		// In the race the player's bike takes the chosen bike's skin and limits.
		EngineHost.LoadScene("Level_1");
		var player = new GameObject("player").AddComponent<player_movement>();
		GameObject rider = Hidden("rider");
		// rider is parented to player before it is activated, so bike_attributes can reach the
		// player_movement above it when it starts. The asserts expect 85, 75 and 9 for bike 1,
		// while 40 and 30 are just the values set on attributes here.
		rider.transform.parent = player.transform;
		var attributes = rider.AddComponent<bike_attributes>();
		attributes.bike_obj = Model("bike");
		attributes.biker_obj = Model("biker");
		attributes.bike = Skins(5);
		attributes.biker = Skins(5);
		attributes.speed_at_grass = 40;
		attributes.skid_break_power = 30;
		rider.SetActive(true);
		Assert.Equal(85f, player.max_speed);
		Assert.Equal(75f, player.max_turn_angle);
		Assert.Equal(9f, player.max_acceleration);
		Assert.Equal(40f, player.max_speed_at_grass);
		Assert.Equal(30f, player.skid_break_intensity);
		Assert.Same(attributes.bike[1], attributes.bike_obj.GetComponent<Renderer>().material.mainTexture);
		NoErrors();
	}

	[Fact]
	public void B2_Check_TooLittleCashOpensTheDialogAndSpendsNothing()
	{
		// 1000 is below bike 1's 25000 price, so purchase must open inap_dia and leave cash, the
		// lock and Biker_1_unlocked as they were.
		PlayerPrefs.SetInt("Cash", 1000);
		model_selection shop = Shop();
		shop.next_biker();
		shop.purchase();
		Assert.True(shop.inap_dia.activeSelf && shop.lock_panel.activeSelf);
		Assert.Equal(1000, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("Biker_1_unlocked"));
		shop.close_inap();
		Assert.False(shop.inap_dia.activeSelf);
		NoErrors();
	}

	[Fact]
	public void B3_ModeSavesKnockOutOrRaceWithLapsAndOpponentsInRange_LoadingScriptLoadsItsTrack()
	{
		GameObject panel = Hidden("mode_selection_bg");
		var mode = panel.AddComponent<mode_selection>();
		mode.own_category = Hidden("mode_cat");
		mode.level_selection_bg = Hidden("level_selection_bg");
		mode.model_selection_bg = Hidden("model_selection_bg");
		mode.glow_img = new GameObject("glow", typeof(RectTransform));
		mode.play_btn = Hidden("play_btn");
		mode.opponents_btns = Hidden("opponents_btns");
		mode.laps_btns = Hidden("laps_btns");
		mode.laps = Label("laps");
		mode.opponents = Label("opponents");
		panel.SetActive(true);

		// race_mode saves Race 1 and Knock_out 0; the default of 1 on Knock_out shows the 0 was
		// written rather than missing.
		mode.race_mode();
		Assert.Equal(1, PlayerPrefs.GetInt("Race"));
		Assert.Equal(0, PlayerPrefs.GetInt("Knock_out", 1));
		Assert.True(mode.laps_btns.activeSelf && mode.opponents_btns.activeSelf && mode.play_btn.activeSelf);
		// Twelve presses each way push past both ends, so laps stop at their top of 5 and
		// opponents at their bottom of 1, from any start within twelve steps of those limits.
		for (int i = 0; i < 12; i++) {
			mode.increase_laps();
			mode.decrease_Opponents();
		}
		Assert.Equal(5, PlayerPrefs.GetInt("Laps"));
		Assert.Equal(1, PlayerPrefs.GetInt("Opponents"));
		Assert.Equal("5", mode.laps.text);
		Assert.Equal("1", mode.opponents.text);

		// knock_out_mode is expected to fix laps at 1 and opponents at 11 and to hide both
		// pickers.
		mode.knock_out_mode();
		Assert.Equal(1, PlayerPrefs.GetInt("Knock_out"));
		Assert.Equal(0, PlayerPrefs.GetInt("Race", 1));
		Assert.Equal(1, PlayerPrefs.GetInt("Laps"));
		Assert.Equal(11, PlayerPrefs.GetInt("Opponents"));
		Assert.Equal("11", mode.opponents.text);
		Assert.False(mode.laps_btns.activeSelf || mode.opponents_btns.activeSelf);

		mode.next();
		Assert.True(mode.level_selection_bg.activeSelf);
		// SceneManager.LoadScene only records a pending scene, so the load shows up in loaded
		// after one frame.
		Make<loading_script>().load_l_3();
		Frames(1);
		Assert.Equal(new[] { "Level_3" }, loaded);
		NoErrors();
	}

	/// <summary>
	/// Builds the track panel as mode selection opens it. Tracks 2 to 4 each have a lock, a tap and
	/// a play object, while track 1 has none. The panel is activated last, so it reads the saved
	/// track status with every field set.
	/// </summary>
	static level_selection Tracks()
	{
		GameObject panel = Hidden("level_selection_bg");
		var tracks = panel.AddComponent<level_selection>();
		tracks.own_cat = Hidden("level_cat");
		tracks.mode_selection_bg = Hidden("mode_selection_bg");
		tracks.not_enough = Hidden("not_enough");
		tracks.inap_bg = Hidden("inap_bg");
		tracks.inap_bg.AddComponent<inap_cat>().own_cat = Hidden("inap_cat");
		tracks.loadinCricle = Hidden("loading_circle");
		tracks.locked_l_2 = Hidden("locked_l_2");
		tracks.locked_l_3 = Hidden("locked_l_3");
		tracks.locked_l_4 = Hidden("locked_l_4");
		tracks.tap_l_2 = Hidden("tap_l_2");
		tracks.tap_l_3 = Hidden("tap_l_3");
		tracks.tap_l_4 = Hidden("tap_l_4");
		tracks.play_l_2 = Hidden("play_l_2");
		tracks.play_l_3 = Hidden("play_l_3");
		tracks.play_l_4 = Hidden("play_l_4");
		tracks.purchaseEffect = new GameObject("purchase_effect");
		tracks.cash = Label("cash");
		panel.SetActive(true);
		return tracks;
	}

	[Fact]
	public void B4_TrackLocksFollowTheirStatus_PurchaseUnlocksLevel2_InapGoesBack_Level1Loads()
	{
		// With Level_3_status at 1 and no key for tracks 2 and 4, activation must show track 3
		// playable and tracks 2 and 4 locked.
		PlayerPrefs.SetInt("Cash", 15000);
		PlayerPrefs.SetInt("Level_3_status", 1);
		level_selection tracks = Tracks();
		Assert.True(tracks.locked_l_2.activeSelf && tracks.locked_l_4.activeSelf && tracks.play_l_3.activeSelf);
		Assert.False(tracks.play_l_2.activeSelf || tracks.locked_l_3.activeSelf);
		Assert.Equal("15000", tracks.cash.text);

		// Track 2 costs 10000 here: 15000 - 10000 leaves 5000, which is saved and shown, and
		// Level_2_status becomes 1.
		tracks.purchase_track(2);
		Assert.Equal(5000, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2_status"));
		Assert.Equal("5000", tracks.cash.text);
		Assert.False(tracks.locked_l_2.activeSelf);
		Assert.True(tracks.play_l_2.activeSelf && tracks.tap_l_2.activeSelf);

		var inap = tracks.inap_bg.GetComponent<inap_cat>();
		// move_to_inap swaps the track panel for the inap panel, and inap.back swaps them back.
		tracks.move_to_inap();
		Assert.True(tracks.inap_bg.activeSelf && inap.own_cat.activeSelf);
		Assert.False(tracks.gameObject.activeSelf);
		inap.back();
		Assert.True(tracks.gameObject.activeSelf);
		Assert.False(tracks.inap_bg.activeSelf || inap.own_cat.activeSelf);

		// The loading circle shows at once, while the scene only counts as loaded after a frame.
		tracks.load_l_1();
		Assert.True(tracks.loadinCricle.activeSelf);
		Frames(1);
		Assert.Equal(new[] { "Level_1" }, loaded);
		NoErrors();
	}

	[Fact]
	public void B4_Check_TooLittleCashOpensTheNotEnoughWindow()
	{
		// 5000 is below track 2's 10000 price from B4, so nothing is bought and not_enough opens.
		PlayerPrefs.SetInt("Cash", 5000);
		level_selection tracks = Tracks();
		tracks.purchase_track(2);
		Assert.True(tracks.not_enough.activeSelf && tracks.locked_l_2.activeSelf);
		Assert.Equal(5000, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_2_status"));
		tracks.close_inap();
		Assert.False(tracks.not_enough.activeSelf);
		NoErrors();
	}

	[Fact]
	public void B5_IntroFadesToTheGrid_CountdownStartsPlayMode_PauseAndResume()
	{
		var canvas = new GameObject("canvas_handler") { tag = "canvas_handler" }.AddComponent<play_mode_canvas>();
		canvas.position_bef_game_start = Hidden("position_before_start");
		canvas.game_Start_mode = Hidden("game_start_mode");
		canvas.play_mode = Hidden("play_mode");
		canvas.pause_mode = Hidden("pause_mode");
		canvas.camImg = Hidden("cam_img");
		canvas.gameCompEffect = new GameObject("confetti");
		canvas.obj_to_Start_movement_of_opp = new GameObject("opponents");
		// An empty opponents_bikes array gives start_moving no bikes to move.
		canvas.obj_to_Start_movement_of_opp.AddComponent<start_moving>().opponents_bikes = new GameObject[0];

		// The player's sounds (riding itself is not under test here).
		var player = new GameObject("player").AddComponent<player_movement>();
		// Disabled so that its Update does not run; only the sounds object under it is used.
		player.enabled = false;
		var sound = new GameObject("sounds");
		sound.transform.parent = player.transform;
		var sounds = sound.AddComponent<sounds>();
		sounds.Engine_sound_obj = Audio("engine");
		sounds.colission_sound = Audio("crash");
		sounds.start_sound = Audio("start");
		sounds.action_sound = Audio("action");

		var count = new GameObject("321");
		// The 321 image is a child of game_Start_mode, which starts hidden, so its countdown can
		// only begin after activate_game_Start_mode shows that parent.
		count.transform.parent = canvas.game_Start_mode.transform;
		Image fill = count.AddComponent<Image>();
		fill.fillAmount = 0f;
		var countdown = count.AddComponent<decrease_fill_amount_in_321>();
		countdown.ist_invoke = 0.5f;
		countdown.sound_obj = sound;
		countdown.canvas_handler = canvas.gameObject;

		GameObject intro = Hidden("intro");
		intro.AddComponent<Image>();
		intro.AddComponent<fade_inout>().val = 2f;
		intro.SetActive(true);

		// At 0.5 s the intro is still running, and Pause_resume is expected to do nothing. By 1.2
		// s the intro must be gone and the grid panel shown.
		EngineHost.Run(0.5f);
		canvas.Pause_resume();	// no pause in the intro
		Assert.False(canvas.pause_mode.activeSelf);
		Assert.False(canvas.position_bef_game_start.activeSelf);
		EngineHost.Run(0.7f);
		Assert.False(intro.activeSelf);
		Assert.True(canvas.position_bef_game_start.activeSelf);

		canvas.activate_game_Start_mode();
		// From activation the fill is expected at 0.33 after 0.6 s and at 0.66 after 1.6 s. Play
		// mode opens by 2.6 s, with the start sound playing at pitch 0.8.
		EngineHost.Run(0.6f);
		Assert.Equal(0.33f, fill.fillAmount, 3);
		EngineHost.Run(1f);
		Assert.Equal(0.66f, fill.fillAmount, 3);
		Assert.False(canvas.play_mode.activeSelf);
		EngineHost.Run(1f);
		Assert.True(canvas.play_mode.activeSelf && canvas.camImg.activeSelf);
		Assert.True(Playing(sounds.start_sound));
		Assert.Equal(0.8f, sounds.start_sound.GetComponent<AudioSource>().pitch);

		// Pausing mutes all audio through AudioListener.volume 0 and swaps play mode and the
		// camera image for the pause panel.
		canvas.Pause_resume();
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(canvas.pause_mode.activeSelf);
		Assert.False(canvas.play_mode.activeSelf || canvas.camImg.activeSelf);
		// Escape stays held, but GetKeyDown is true only in the first frame after SetKey, because
		// Input.EndFrame copies the held keys at the end of each frame. One frame is therefore
		// enough to resume.
		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(canvas.pause_mode.activeSelf);
		Assert.True(canvas.play_mode.activeSelf && canvas.camImg.activeSelf);
		NoErrors();
	}

	[Fact]
	public void B5_RaceSetsOutAsManyOpponentsAsAsked()
	{
		knock_out_markers.reset();
		// The race asks for three opponents. Of the eleven paths and stands, exactly three must be
		// active, each stand matching its path, and the total reads one more than the opponents: 3
		// + 1 = 4.
		PlayerPrefs.SetInt("Race", 1);
		PlayerPrefs.SetInt("Opponents", 3);
		var enemies = Make<how_many_enemies>();
		enemies.homove_obj = Enumerable.Range(0, 11).Select(i => Hidden("path_" + i)).ToArray();
		enemies.stand = Enumerable.Range(0, 11).Select(i => Hidden("stand_" + i)).ToArray();
		enemies.total_oppoenets_in_ui = Label("total");
		Frames(1);
		Assert.Equal(3, enemies.homove_obj.Count(o => o.activeSelf));
		Assert.Equal(enemies.homove_obj.Select(o => o.activeSelf), enemies.stand.Select(o => o.activeSelf));
		Assert.Equal(" / 4", enemies.total_oppoenets_in_ui.text);
		NoErrors();
	}

	[Fact]
	public void B5_BrakeHintFadesOutAtItsRateThenBlinks()
	{
		var brake = new GameObject("brake");
		Image image = brake.AddComponent<Image>();
		Blinking blink = brake.AddComponent<Blinking>();
		blink.enabled = false;
		// Blinking starts disabled, and fadout is expected to enable it once the image has fully
		// faded.
		fadout fade = brake.AddComponent<fadout>();
		fade.change = 2f;
		// Ten frames are 0.2 s, since the comments below put the clock at 0.6 after a further 0.4
		// s. Alpha therefore drops at rate 2 from 1 to 1 - 2 × 0.2 = 0.6.
		Frames(10);
		Assert.Equal(0.6f, image.color.a, 3);
		Assert.False(blink.enabled);
		EngineHost.Run(0.4f);	// t 0.6: faded out, blinking, hidden part
		Assert.False(fade.enabled);
		Assert.True(blink.enabled);
		Assert.Equal(0f, image.color.a);
		EngineHost.Run(0.3f);	// t 0.9: shown
		Assert.Equal(1f, image.color.a);
		EngineHost.Run(0.2f);	// t 1.1: hidden
		Assert.Equal(0f, image.color.a);
		NoErrors();
	}
}
