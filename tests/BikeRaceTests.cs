// The bike race as it is ridden: riding, crashes, laps and prize, ranking, cameras, sounds and HUD bits (B6-B9, B11-B13).
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BikeRaceTests : EngineTest
{
	/// <summary>
	/// Creates the object with the given components and hangs it under the parent, so GetChild,
	/// Find and GetComponentInChildren on the parent reach it.
	/// </summary>
	static GameObject Child(GameObject parent, string name, params Type[] parts)
	{
		var go = new GameObject(name, parts);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>The race scene's player with bike 1's limits (as bike_attributes hands them over), his
	/// camera rig, ground ray, sounds and crash ragdoll, on a track of ten waypoints 50 apart along z.</summary>
	static player_movement Rider()
	{
		// player_movement.once, player_movement.isbreak and colission.isColliding are static, so
		// they are cleared before each rider is built and one test's values do not carry into the
		// next.
		player_movement.once = false;
		player_movement.isbreak = false;
		colission.isColliding = false;
		var player = new GameObject("Player", typeof(Rigidbody), typeof(CharacterController), typeof(BoxCollider)) { tag = "Player" };
		var pm = player.AddComponent<player_movement>();
		// B6 expects 30 s of throttle to settle within 5 of max_speed 85. B7 expects 13 s of
		// throttle to pass 70.
		pm.max_speed = 85; pm.max_acceleration = 9; pm.max_turn_angle = 75;
		pm.max_speed_at_grass = 30; pm.max_speed_at_stones = 40; pm.break_power = 20; pm.skid_break_intensity = 40;
		pm.animation_obj = Child(player, "biker", typeof(Animation));
		pm.bike = Child(player, "bike");
		pm.hard_break_particle = Hidden("hard_break");
		pm.speed = Make<Text>("speedometer");

		camera_switch cams = pm.camSwitch = Make<camera_switch>("cam_handler");
		cams.cam = Child(player, "cam", typeof(Tilt_and_movement_of_cam), typeof(SmoothFollowCSharp));
		cams.cam.GetComponent<SmoothFollowCSharp>().enabled = false;
		cams.child_cam = Child(player, "child_cam", typeof(child_cam_behavior), typeof(Animation));
		cams.animated_cam_at_start = new GameObject("intro_cam", typeof(Animation));
		cams.anim_names = new[] { "fly_by" };
		cams.sketches = new Sprite[1];
		cams.timer = 0.1f;
		cams.halmet_view_image = Hidden("helmet_view");
		cams.uicamera = new GameObject("ui_camera");
		cams.fade_in_out = new GameObject("fade", typeof(Image), typeof(fadout), typeof(fade_inout));
		// The fade object starts inactive, like a hidden panel in a scene.
		cams.fade_in_out.SetActive(false);

		var ground = player.AddComponent<regular_raycast>();
		ground.cam_handler = cams.gameObject;
		ground.grass_particle = Hidden("grass_dust");
		ground.stone_particles = Hidden("stone_dust");

		var track = player.AddComponent<distance_between_player_position_and_waypoints>();
		track.waypoint_parent = new GameObject("waypoints");
		// Ten waypoints at z = 0, 50, …, 450. Waypoint(pm, i) reads them back by child index, and
		// B7 expects the respawn on wp1 at z 50.
		for (int i = 0; i < 10; i++)
			Child(track.waypoint_parent, "wp" + i).transform.position = new Vector3(0f, 0f, 50f * i);
		track.wrong_way = Hidden("wrong_way");
		track.current_lap_text = Make<Text>("lap");

		var crash = player.AddComponent<colission>();
		crash.orig_player = Child(player, "biker_model");
		crash.rackdoll_obj = Hidden("rackdoll");
		// The ragdoll's Bip01 bone carries a Rigidbody and restrict_falling_of_rackdoll. B7 moves
		// it to local z -1 and expects it at -0.2 one frame later.
		Child(crash.rackdoll_obj, "Bip01", typeof(Rigidbody), typeof(restrict_falling_of_rackdoll));
		crash.anim_obj = pm.animation_obj;
		crash.cam_handler = cams.gameObject;
		crash.health_bar = Make<Image>("health");
		crash.sound_obj = Child(player, "sounds");
		var sound = crash.sound_obj.AddComponent<sounds>();
		sound.Engine_sound_obj = Child(crash.sound_obj, "engine", typeof(AudioSource));
		sound.colission_sound = Child(crash.sound_obj, "scrape", typeof(AudioSource));
		sound.start_sound = Child(crash.sound_obj, "beep", typeof(AudioSource));
		sound.action_sound = Child(crash.sound_obj, "action", typeof(AudioSource));
		// There is only one clip, so 0 is the only index play_action_sound can be given, as B12
		// does.
		sound.clip = new[] { new AudioClip() };
		return pm;
	}

	/// <summary>
	/// Returns the position of the i-th child of waypoint_parent. On this track i must be 0 to 9,
	/// which is why the lap loop in B8 passes i % 10.
	/// </summary>
	static Vector3 Waypoint(player_movement pm, int i)
	{
		return pm.GetComponent<distance_between_player_position_and_waypoints>().waypoint_parent.transform.GetChild(i).position;
	}

	/// <summary>Puts the bike over a patch of ground with the given tag, far from the rest.</summary>
	static void RideOnto(player_movement pm, string tag, float x)
	{
		// The patch is a unit BoxCollider scaled to 10 by 10 and set 1.5 below the bike. B6 places
		// patches at x 5000, 6000 and 7000, so the ground under the bike is this patch alone and
		// never the track or another patch.
		var patch = new GameObject(tag, typeof(BoxCollider)) { tag = tag };
		patch.transform.position = new Vector3(x, -1f, 0f);
		patch.transform.localScale = new Vector3(10f, 1f, 10f);
		pm.transform.position = new Vector3(x, 0.5f, 0f);
	}

	static Collider FinishLine()
	{
		// Tagged race_over_obj and made a trigger. Tests hand it to OnTriggerEnter through
		// SendMessage rather than riding a bike into it.
		var line = new GameObject("race_over", typeof(BoxCollider)) { tag = "race_over_obj" }.GetComponent<Collider>();
		line.isTrigger = true;
		return line;
	}

	[Fact]
	public void B6_ThrottleRisesToTheLimitTiltSteersGroundIsReadAndBrakeRollsBack()
	{
		var pm = Rider();
		var ground = pm.GetComponent<regular_raycast>();
		// speed_up_enter holds the throttle until speed_up_exit. After 30 s the bike should be
		// past z 1000, beyond the last waypoint at 450.
		pm.speed_up_enter();
		EngineHost.Run(30f);
		Assert.InRange(pm.current_speed, 80f, 85f);
		Assert.True(pm.transform.position.z > 1000f);

		// A sideways tilt of 0.3 held for 1 s should yaw the bike 10 to 20 degrees. It should also
		// roll the bike model to 290–340, which is -70 to -20 degrees as Unity wraps negative
		// angles.
		Input.acceleration = new Vector3(0.3f, 0f, 0f);
		EngineHost.Run(1f);
		Assert.InRange(pm.transform.eulerAngles.y, 10f, 20f);
		Assert.InRange(pm.bike.transform.localEulerAngles.z, 290f, 340f);
		// Levelling the tilt again keeps the later steps riding straight.
		Input.acceleration = Vector3.zero;

		// The speed taken here is the reference. After two frames on grass, whose limit of 30 is
		// far below it, the speed should have fallen and the grass dust should show.
		float speed = pm.current_speed;
		RideOnto(pm, "grass", 5000f);
		Frames(2);
		Assert.True(pm.at_grass);
		Assert.True(ground.grass_particle.activeSelf);
		Assert.True(pm.current_speed < speed);
		// Moving onto stones swaps both the flags and the dust, and it sets the cam's at_strones
		// as well.
		RideOnto(pm, "stones", 6000f);
		Frames(1);
		Assert.True(pm.at_stones && !pm.at_grass);
		Assert.True(ground.stone_particles.activeSelf && !ground.grass_particle.activeSelf);
		Assert.True(pm.camSwitch.cam.GetComponent<Tilt_and_movement_of_cam>().at_strones);
		// On a road patch every ground flag, the stone dust and the cam's at_strones are expected
		// cleared after one frame.
		RideOnto(pm, "road", 7000f);
		Frames(1);
		Assert.False(pm.at_stones || pm.at_grass || ground.stone_particles.activeSelf);
		Assert.False(pm.camSwitch.cam.GetComponent<Tilt_and_movement_of_cam>().at_strones);

		// The skid particle is expected to show while the skid brake is held and to hide at once
		// on release, with no frame in between.
		pm.apply_skid_break();
		Frames(5);
		Assert.True(pm.hard_break_particle.activeSelf);
		pm.release_skid_break();
		Assert.False(pm.hard_break_particle.activeSelf);

		// With the throttle off and the brake held for 10 s, the bike is expected to have stopped
		// and begun rolling back. Over the next second both current_speed and the move along
		// transform.forward are negative.
		pm.speed_up_exit();
		pm.apply_break();
		EngineHost.Run(10f);
		Vector3 from = pm.transform.position;
		EngineHost.Run(1f);
		Assert.True(pm.current_speed < 0f);
		Assert.True(Vector3.Dot(pm.transform.position - from, pm.transform.forward) < 0f);
		NoErrors();
	}

	[Fact]
	public void B7_FenceHitAtSeventyKillsAndRespawnsAfterFourSecondsScrapingWearsHealthSlowHitSlows()
	{
		var pm = Rider();
		var crash = pm.GetComponent<colission>();
		// The fence starts with its renderer off, so the assert after the crash shows that the hit
		// makes it visible.
		var fence = new GameObject("fence", typeof(BoxCollider), typeof(MeshRenderer)) { tag = "fence" };
		fence.transform.position = new Vector3(100f, 0f, 0f);
		fence.GetComponent<Renderer>().enabled = false;
		// This one Collision is reused for the deadly hit, the slow hit and the scraping below.
		var hit = new Collision(fence);
		pm.speed_up_enter();
		EngineHost.Run(13f);
		Assert.True(pm.current_speed >= 70f);

		// A hit at 70 or more is expected to switch straight to death. The rider model hides, the
		// ragdoll shows, health drops to 0 and time slows to 0.75.
		pm.SendMessage("OnCollisionEnter", hit);
		Assert.Equal(player_movement.state.death, pm.current_state);
		Assert.False(crash.orig_player.activeSelf);
		Assert.True(crash.rackdoll_obj.activeSelf);
		Assert.Equal(0f, crash.health_bar.fillAmount);
		Assert.True(fence.GetComponent<Renderer>().enabled);
		Assert.Equal(0.75f, Time.timeScale);
		Transform ragdoll = crash.rackdoll_obj.transform.Find("Bip01");
		// Bip01 is moved to local z -1, and one frame later it is expected pulled up to -0.2.
		ragdoll.localPosition = new Vector3(0f, 0f, -1f);
		Frames(1);
		Assert.Equal(-0.2f, ragdoll.localPosition.z, 4);

		EngineHost.Run(5.1f);		// 4 s of game time at the crash's 0.75 take 5.33 s
		Assert.Equal(player_movement.state.death, pm.current_state);
		// Between 5.1 and 5.4 s of real time the respawn lands. The state is alive again, the
		// model and ragdoll swap back, health is full, time is back to 1 and the bike sits on wp1.
		EngineHost.Run(0.3f);
		Assert.Equal(player_movement.state.alive, pm.current_state);
		Assert.True(crash.orig_player.activeSelf);
		Assert.False(crash.rackdoll_obj.activeSelf);
		Assert.Equal(1f, crash.health_bar.fillAmount);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(Waypoint(pm, 1), pm.transform.position);

		// After 2 s of riding from the respawn, the same fence hit comes at low speed. It only
		// cuts the speed and leaves the state alive.
		EngineHost.Run(2f);
		float speed = pm.current_speed;
		pm.SendMessage("OnCollisionEnter", hit);
		Assert.True(pm.current_speed < speed);
		Assert.Equal(player_movement.state.alive, pm.current_state);
		// Fifty OnCollisionStay calls, one frame apart, are expected to take 0.05 of health (1 to
		// 0.95). They should also set colliding_with_safety_rails, hold speed under 10 and start
		// the scrape sound. OnCollisionExit ends both the state and the sound.
		for (int i = 0; i < 50; i++)
		{
			pm.SendMessage("OnCollisionStay", hit);
			Frames(1);
		}
		Assert.Equal(0.95f, crash.health_bar.fillAmount, 3);
		Assert.Equal(player_movement.state.colliding_with_safety_rails, pm.current_state);
		Assert.True(pm.current_speed < 10f);
		AudioSource scrape = crash.sound_obj.GetComponent<sounds>().colission_sound.GetComponent<AudioSource>();
		Assert.True(scrape.isPlaying);
		pm.SendMessage("OnCollisionExit", hit);
		Assert.Equal(player_movement.state.alive, pm.current_state);
		Assert.False(scrape.isPlaying);
		NoErrors();
	}

	[Fact]
	public void B8_FinishLineCountsLapsAndTheLastLapPaysThePrizeOfThePlace()
	{
		// Race 1, two laps and 100 cash to start. The prize is added to this 100.
		PlayerPrefs.SetInt("Race", 1);
		PlayerPrefs.SetInt("Laps", 2);
		PlayerPrefs.SetInt("Cash", 100);
		var pm = Rider();
		var track = pm.GetComponent<distance_between_player_position_and_waypoints>();
		// After one frame, set_laps is expected to have written "/ " and the Laps pref into this
		// Text.
		Text lapsOf = new GameObject("laps", typeof(Text), typeof(set_laps)).GetComponent<Text>();
		var ranking = Make<set_positions>("position_calculator");
		ranking.center = new GameObject("center").transform;
		ranking.start = new GameObject("start").transform;
		ranking.player_pos = Make<Text>("place");
		// With the player as the ranking's only bike, he is first, and the finish pays first
		// place.
		ranking.all_bikes = new[] { pm.gameObject };
		ranking.pos = new GameObject[1];
		pm.GetComponent<colission>().position_calculator = ranking.gameObject;
		var canvas = Make<play_mode_canvas>("canvas");
		canvas.tag = "canvas_handler";
		canvas.play_mode = new GameObject("play_mode");
		canvas.camImg = new GameObject("cam_button");
		canvas.race_complete_mode = Hidden("race_complete");
		canvas.next_race_for_knockout = Hidden("next_race");
		canvas.cash_got = Make<Text>("cash_got");
		canvas.who_is_eliminated = Make<Text>("eliminated");
		canvas.gameCompEffect = Hidden("confetti");
		Collider line = FinishLine();
		// One frame lets the new objects run once, after which lapsOf has been filled.
		Frames(1);
		ranking.set_positions_func();		// as start_moving does when the race starts
		Assert.Equal("/ 2", lapsOf.text);

		// The first crossing, before any riding, starts lap 1.
		pm.SendMessage("OnTriggerEnter", line);
		Assert.Equal(1, track.current_lap);
		// Rides the ten waypoints in order, wp1 to wp9 and then wp0 (10 % 10), one frame each. It
		// then waits 2 s and crosses the line. B8 expects a crossing to count a lap only after
		// such a ride.
		void Lap()
		{
			for (int i = 1; i <= 10; i++)
			{
				pm.transform.position = Waypoint(pm, i % 10);
				Frames(1);
			}
			EngineHost.Run(2f);
			pm.SendMessage("OnTriggerEnter", line);
		}
		Lap();
		Assert.Equal("2", track.current_lap_text.text);
		Assert.False(canvas.race_complete_mode.activeSelf);
		EngineHost.Run(2f);
		pm.SendMessage("OnTriggerEnter", line);		// over the line again without riding the lap
		Assert.Equal(2, track.current_lap);
		Lap();
		// With Laps 2, the second full lap ends the race. The race-complete panel replaces the
		// play panel, first place pays 2500, and the saved cash becomes 100 + 2500 = 2600.
		Assert.Equal(player_movement.state.lap_complete, pm.current_state);
		Assert.True(canvas.race_complete_mode.activeSelf);
		Assert.False(canvas.play_mode.activeSelf);
		Assert.Equal("2500", canvas.cash_got.text);
		Assert.Equal(2600, PlayerPrefs.GetInt("Cash"));

		// the other places a finish reports
		canvas.Level_complete_function(true, "2");
		// Second place pays 1500 and third pays 750, each added to the saved cash: 2600 + 1500 +
		// 750 = 4850.
		Assert.Equal("1500", canvas.cash_got.text);
		canvas.Level_complete_function(true, "3");
		Assert.Equal("750", canvas.cash_got.text);
		Assert.Equal(4850, PlayerPrefs.GetInt("Cash"));
		NoErrors();
	}

	/// <summary>An opponent as how_many_enemies finds it: hidden, riding its hoMove path from x along the
	/// x axis, with its lap trigger on a child.</summary>
	static GameObject Opponent(string name, float speed, float x)
	{
		// The path runs from the bike's own position to 10 further along x. The lap trigger is the
		// bike's child 0, which B9 sends the finish line to.
		GameObject bike = Hidden(name);
		bike.transform.position = new Vector3(x, 0f, 0f);
		var move = bike.AddComponent<hoMove>();
		move.speed = speed;
		move.waypoints = new[] { new GameObject("p").transform, new GameObject("q").transform };
		move.waypoints[0].position = bike.transform.position;
		move.waypoints[1].position = bike.transform.position + new Vector3(10f, 0f, 0f);
		bike.AddComponent<get_covered_waypoints>();
		bike.AddComponent<get_covered_laps>();
		Child(bike, "collider", typeof(enemy_colission_detection));
		return bike;
	}

	/// <summary>A hidden row of the standings panel, its five parts, showing the given place of the ranking.</summary>
	static GameObject StandingsRow(set_positions ranking, int place)
	{
		// Five Text parts. Tests read part 1 as the name and part 3 as the status, and B9 expects
		// part 4 shown on its row.
		GameObject row = Hidden("place" + place);
		for (int i = 0; i < 5; i++) Child(row, "part" + i, typeof(Text));
		var shown = row.AddComponent<show_position_in_canvas>();
		shown.which_pos_to_show = place;
		shown.position_obj = ranking.gameObject;
		return row;
	}

	[Fact]
	public void B9_SetPositionsRanksByLapsAndWaypointsAndShowsThePlayersPlace()
	{
		PlayerPrefs.SetInt("Race", 1);
		// Two opponents race. knock_out_markers is static and reset first, so no earlier
		// elimination shows.
		PlayerPrefs.SetInt("Opponents", 2);
		PlayerPrefs.SetString("playerNamee", "Brace");
		knock_out_markers.reset();
		var pm = Rider();
		GameObject player = pm.gameObject;
		pm.GetComponent<CharacterController>().enabled = false;		// he stands where the host puts him
		// The first opponent rides at 50 from x 10. The second has speed 0 and stays at x 30.
		GameObject fast = Opponent("Rossi", 50f, 10f), stalled = Opponent("Marquez", 0f, 30f);
		var grid = Make<set_positions_at_start>("bikes");
		var enemies = grid.gameObject.AddComponent<how_many_enemies>();
		enemies.homove_obj = new[] { fast, stalled };
		enemies.stand = new[] { Hidden("stand1"), Hidden("stand2") };
		enemies.total_oppoenets_in_ui = Make<Text>("total");
		var ranking = Make<set_positions>("position_handler");
		ranking.center = new GameObject("center").transform;
		ranking.start = new GameObject("start").transform;
		ranking.start.position = new Vector3(0f, 0f, -100f);
		ranking.player_pos = grid.player_pos = Make<Text>("place");
		grid.obj_with_position_handler_Script = ranking.gameObject;
		grid.all_bikes = new[] { player, fast, stalled };
		grid.current_race_num = Make<Text>("race_num");
		var starter = Make<start_moving>();
		starter.opponents_bikes = new GameObject[0];
		starter.position_handler = ranking.gameObject;
		var counter = Make<positionCalculator>();
		// The list starts in the reverse of the standings the test expects once positionCalculator
		// sorts it.
		counter.opponent = new[] { stalled, fast, player };
		counter.player = player;
		counter.tempWps = new int[3];
		counter.tempLapNo = new int[3];
		GameObject row = StandingsRow(ranking, 1);

		// At 1.1 s, before any lap, the ranking is expected in all_bikes order with the player
		// first.
		EngineHost.Run(1.1f);
		Assert.Equal(new[] { player, fast, stalled }, ranking.pos);
		Assert.Equal("1", ranking.player_pos.text);

		Collider line = FinishLine();
		// Each bike crosses the line to open lap 1. The opponents get the crossing through the
		// child trigger that Opponent adds.
		player.SendMessage("OnTriggerEnter", line);
		fast.transform.GetChild(0).gameObject.SendMessage("OnTriggerEnter", line);
		stalled.transform.GetChild(0).gameObject.SendMessage("OnTriggerEnter", line);
		for (int i = 1; i <= 3; i++)
		{
			player.transform.position = Waypoint(pm, i);
			Frames(1);
		}
		// Once moving, the opponent at 50 is expected ahead of the player parked at wp3, with the
		// stalled one last. The player's place text reads 2.
		starter.start_movement();
		EngineHost.Run(1.1f);
		Assert.Equal(new[] { fast, player, stalled }, ranking.pos);
		Assert.Equal("2", ranking.player_pos.text);
		// Once the row is shown, part 1 is expected to hold the name stored under playerNamee, and
		// part 4 is expected active.
		row.SetActive(true);
		Assert.Equal("Brace", row.transform.GetChild(1).GetComponent<Text>().text);
		Assert.True(row.transform.GetChild(4).gameObject.activeSelf);

		// Counting 1.1 + 1.1 + 23 s, the clock is past 25 s, and positionCalculator has sorted its
		// list into the ranking's order.
		EngineHost.Run(23f);		// positionCalculator counts from 25 s on
		Assert.Equal(new[] { fast, player, stalled }, counter.opponent);
		for (int i = 4; i <= 5; i++)
		{
			player.transform.position = Waypoint(pm, i);
			Frames(1);
		}
		EngineHost.Run(1f);		// the next count: the player, sorted off the last slot, rides on
		Assert.Equal(new[] { fast, player, stalled }, counter.opponent);
		NoErrors();
	}

	/// <summary>The standings row past the bikes racing, once the grid has placed the player and a pool of
	/// three opponents, and that row's name and status.</summary>
	static string[] RowPastTheRace(out GameObject[] pool)
	{
		// Only the player and the pool are built. Wired fills grid's remaining empty public
		// fields, such as the player_pos and current_race_num Texts that B9 set by hand.
		var player = new GameObject("player") { tag = "Player" };
		pool = new[] { Hidden("Rossi"), Hidden("Marquez"), Hidden("Lorenzo") };
		var grid = Make<set_positions_at_start>("bikes");
		var enemies = grid.gameObject.AddComponent<how_many_enemies>();
		enemies.homove_obj = pool;
		enemies.stand = new[] { Hidden("stand1"), Hidden("stand2"), Hidden("stand3") };
		enemies.total_oppoenets_in_ui = Make<Text>("total");
		var ranking = Make<set_positions>("position_handler");
		// center and start are the same transform here.
		ranking.center = ranking.start = ranking.transform;
		grid.obj_with_position_handler_Script = ranking.gameObject;
		grid.all_bikes = new[] { player, pool[0], pool[1], pool[2] };
		Wired(grid);
		GameObject row = StandingsRow(ranking, 3);
		EngineHost.Run(1.1f);
		row.SetActive(true);
		// Part 1 holds the name and part 3 the status.
		return new[] { row.transform.GetChild(1).GetComponent<Text>().text, row.transform.GetChild(3).GetComponent<Text>().text };
	}

	[Fact]
	public void B9_RowsPastTheRaceNameTheLeftOutAndTheKnockedOutBikes()
	{
		knock_out_markers.reset();
		PlayerPrefs.SetInt("Race", 1);
		PlayerPrefs.SetInt("Opponents", 2);
		string[] row = RowPastTheRace(out GameObject[] pool);
		// With two of the three pool bikes racing, how_many_enemies leaves one hidden. The row is
		// expected to name that bike and read Not Participating.
		Assert.Equal(new[] { Array.Find(pool, b => !b.activeSelf).name, "Not Participating" }, row);
		NoErrors();

		// Reset gives the knock-out case a fresh engine inside the same test.
		EngineHost.Reset();
		PlayerPrefs.SetInt("Knock_out", 1);
		how_many_enemies.knock_out_opponents_now = 3;		// as earlier races left it: this one takes two
		// Marks pool bike 1 as eliminated. The row is expected to name that second pool bike and
		// read Knocked Out.
		knock_out_markers.set_eliminated_bike(1);
		Assert.Equal(new[] { "Marquez", "Knocked Out" }, RowPastTheRace(out _));
		// The marker is static, so it is cleared again here and does not carry into later tests.
		knock_out_markers.reset();
		NoErrors();
	}

	[Fact]
	public void B11_CamerasCycleViewsPullBackWithSpeedSlowAtRoadsideAndTurnBackWhenRollingBack()
	{
		var pm = Rider();
		camera_switch cams = pm.camSwitch;
		var tilt = cams.cam.GetComponent<Tilt_and_movement_of_cam>();
		var roadside = Make<global_cam_positioning>("global_cam");
		// Two roadside cam spots, at x 500 and x 900, each with a range of 30.
		roadside.positions = new[] { new Vector3(500f, 0f, 0f), new Vector3(900f, 0f, 0f) };
		roadside.ranges = new[] { 30, 30 };
		roadside.player_position = pm.transform;
		roadside.cam_position = Hidden("roadside_cam").transform;
		var crane = Child(roadside.cam_position.gameObject, "crane", typeof(road_cam)).GetComponent<road_cam>();
		// The crane starts at local y 0.8, the height it is expected to drop below while the
		// roadside cam is on.
		crane.transform.localPosition = new Vector3(0f, 0.8f, -5.5f);
		crane.ist = crane.snd = 1f;

		// After 1.2 s the intro fly-by is expected to be over. The intro cam is hidden and the
		// riding cam is on at local z -0.5.
		EngineHost.Run(1.2f);
		Assert.False(cams.animated_cam_at_start.activeSelf);
		Assert.True(cams.cam.activeSelf);
		Assert.Equal(-0.5f, cams.cam.transform.localPosition.z, 2);
		// Each newCamSwitch steps to the next view. The first sets the cam's mean z to -4, the
		// fourth moves to the child cam, the fifth adds the helmet overlay, and the sixth returns
		// to the riding cam with mean z -2.
		cams.newCamSwitch();
		Assert.Equal(-4f, tilt.z_mean_pos);
		cams.newCamSwitch();
		cams.newCamSwitch();
		cams.newCamSwitch();
		Assert.True(cams.child_cam.activeSelf && !cams.cam.activeSelf);
		cams.newCamSwitch();
		Assert.True(cams.halmet_view_image.activeSelf);
		cams.colission(true);		// a crash in the helmet view, then back on the bike
		cams.alive_again();
		Assert.True(cams.halmet_view_image.activeSelf && cams.child_cam.activeSelf && !cams.cam.activeSelf);
		// In the helmet view the child cam sits at (0, 1.4, 0.55) on the bike.
		Assert.Equal(new Vector3(0f, 1.4f, 0.55f), cams.child_cam.transform.localPosition);
		cams.newCamSwitch();
		Assert.True(cams.cam.activeSelf && !cams.child_cam.activeSelf && !cams.halmet_view_image.activeSelf);
		Assert.Equal(-2f, tilt.z_mean_pos);

		pm.speed_up_enter();
		// Ten seconds of throttle should pull the cam back behind local z -3 from its start at
		// -0.5.
		EngineHost.Run(10f);
		Assert.True(cams.cam.transform.localPosition.z < -3f);

		// At x 490 the bike is 10 from the first spot, inside its range of 30. The roadside cam
		// turns on, time halves and the crane lowers.
		pm.transform.position = new Vector3(490f, 0f, 0f);
		Frames(2);
		Assert.True(roadside.cam_position.gameObject.activeSelf);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(crane.transform.localPosition.y < 0.8f);
		// At x 700 the bike is 200 from both spots. The roadside cam turns off, time returns to 1
		// and the cam moves on to the next spot at x 900.
		pm.transform.position = new Vector3(700f, 0f, 0f);
		Frames(1);
		Assert.False(roadside.cam_position.gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(roadside.positions[1], roadside.cam_position.position);

		pm.speed_up_exit();
		pm.apply_break();
		// After 9.5 s of braking the bike rolls back. The child cam is expected to take over,
		// playing backCamMovFront and pitched 10 to 20 degrees.
		EngineHost.Run(9.5f);
		Assert.True(pm.current_speed < 0f);
		Assert.True(cams.child_cam.activeSelf && !cams.cam.activeSelf);
		Assert.True(cams.child_cam.GetComponent<Animation>().IsPlaying("backCamMovFront"));
		Assert.InRange(cams.child_cam.transform.localEulerAngles.x, 10f, 20f);
		NoErrors();
	}

	[Fact]
	public void B12_EnginePitchFollowsSpeedAndGearsCountdownBeepsOpponentFollowsHoMove()
	{
		var pm = Rider();
		var sound = pm.GetComponentInChildren<sounds>();
		AudioSource engine = sound.Engine_sound_obj.GetComponent<AudioSource>();
		AudioSource beep = sound.start_sound.GetComponent<AudioSource>();
		var rival = Make<hoMove>("rival");
		rival.speed = 30f;
		GameObject voice = Child(rival.gameObject, "voice");
		var rivalSound = voice.AddComponent<opponent_sound>();
		rivalSound.Engine_sound_obj = Child(voice, "engine", typeof(AudioSource));
		rivalSound.action_sound = Child(voice, "action", typeof(AudioSource));
		rivalSound.game_play_sound = Child(voice, "game_play", typeof(AudioSource));
		rivalSound.clip = rivalSound.game_play_clip = new[] { new AudioClip() };
		AudioSource rivalEngine = rivalSound.Engine_sound_obj.GetComponent<AudioSource>();
		// After one frame both engines play. The rider at rest has pitch 0.1, the rival at speed
		// 30 has pitch 2, and stopping the rival brings its pitch back to 0.1.
		Frames(1);
		Assert.True(engine.isPlaying && rivalEngine.isPlaying);
		Assert.Equal(0.1f, engine.pitch);
		Assert.Equal(2f, rivalEngine.pitch);
		rival.ChangeSpeed(0f);
		Frames(1);
		Assert.Equal(0.1f, rivalEngine.pitch);

		pm.speed_up_enter();
		EngineHost.Run(3f);
		// Pitch is speed over a gear divisor: 15 after 3 s of throttle and 35 after 8 s.
		Assert.Equal(pm.current_speed / 15f, engine.pitch, 4);
		EngineHost.Run(5f);
		Assert.Equal(pm.current_speed / 35f, engine.pitch, 4);

		// A call with 1.2 plays the beep at volume 0.1. A call with 0.8 sets pitch 0.8 and volume
		// 0.6.
		sound.play_starting_sound(1.2f);
		Assert.True(beep.isPlaying);
		Assert.Equal(0.1f, beep.volume);
		sound.play_starting_sound(0.8f);
		Assert.Equal(0.8f, beep.pitch);
		Assert.Equal(0.6f, beep.volume);

		// Index 0 is the only clip each of these sound lists holds.
		sound.play_action_sound(0);
		rivalSound.play_action_sound(0);
		rivalSound.play_game_play_sound(0);
		Assert.True(sound.action_sound.GetComponent<AudioSource>().isPlaying);
		Assert.True(rivalSound.action_sound.GetComponent<AudioSource>().isPlaying && rivalSound.game_play_sound.GetComponent<AudioSource>().isPlaying);
		NoErrors();
	}

	[Fact]
	public void B13_TyreSpinsHitMarkHidesTwoSecondsAfterShownHeartPulsesRaceOverAnimPlays()
	{
		// rotate_tyre turns 90 degrees a second. The frame before and the 0.48 s run make 0.5 s,
		// and 90 × 0.5 = 45 degrees on local z.
		var tyre = new GameObject("tyre", typeof(RectTransform)).AddComponent<rotate_tyre>();
		tyre.speed = 90f;
		var mark = new GameObject("fence", typeof(MeshRenderer), typeof(meshRendFalse)).GetComponent<Renderer>();
		mark.enabled = false;
		Image heart = new GameObject("heart", typeof(Image), typeof(heart_beat)).GetComponent<Image>();
		var anims = Make<play_animations>();
		anims.anim_obj = new GameObject("biker", typeof(Animation));
		Frames(1);
		mark.enabled = true;		// shown, as colission shows a fence it hits
		EngineHost.Run(0.48f);
		Assert.Equal(45f, tyre.transform.localEulerAngles.z, 1);
		// The heart's alpha is expected at 0.5 here and at 0.54 one second later.
		Assert.Equal(0.5f, heart.color.a, 2);
		EngineHost.Run(1f);
		Assert.Equal(0.54f, heart.color.a, 2);
		Assert.True(mark.enabled);
		// The mark was shown after the first frame. It is still on 1.48 s later and off by 2.08 s,
		// so it hides about two seconds after being shown.
		EngineHost.Run(0.6f);
		Assert.False(mark.enabled);

		// race_over_anim is expected to play stop_run on anim_obj at once.
		anims.race_over_anim();
		Assert.True(anims.anim_obj.GetComponent<Animation>().IsPlaying("stop_run"));
		NoErrors();
	}
}
