// Traffic of the truck game (T15) and the bike game's opponents on their hoMove paths (B10).
using System;
using UnityEngine;
using Xunit;

public class TrafficAndOpponentTests : EngineTest
{
	/// <summary>
	/// A trigger collider whose object carries the given tag. The scripts react by tag, and the
	/// Check test shows that a Player tag moves nothing.
	/// </summary>
	static Collider Trigger(string tag)
	{
		var go = new GameObject(tag);
		go.tag = tag;
		var c = go.AddComponent<BoxCollider>();
		c.isTrigger = true;
		return c;
	}

	/// <summary>
	/// An empty object on the ground plane at (x, 0, z), used as a hoMove waypoint.
	/// </summary>
	static Transform Point(string name, float x, float z)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, 0f, z);
		return go.transform;
	}

	/// <summary>An opponent's "Bike" under its hoMove object, with its rider "heavy" and brake light.</summary>
	static Show_turning_heavy Bike(hoMove root, float max, float acc, float sharp, float sharpBrake)
	{
		var bike = new GameObject("Bike");
		bike.transform.parent = root.transform;
		bike.transform.localPosition = Vector3.zero;
		// The bike's collider starts disabled. The crash test expects it off while the rider is
		// down and on once he is back.
		bike.AddComponent<BoxCollider>().enabled = false;
		var heavy = new GameObject("heavy");
		heavy.transform.parent = bike.transform;
		heavy.AddComponent<Animation>();
		var rider = bike.AddComponent<Show_turning_heavy>();
		rider.anim_obj = heavy;
		rider.brakeLight = new GameObject("brakeLight").AddComponent<Light>();
		rider.brakeLight.intensity = 0f;
		// Each random range has equal ends, so any pick is that value and runs repeat. The picks
		// are top speed max, acceleration acc, sharp-turn speed sharp and its braking sharpBrake.
		rider.random_speed = new[] { new Vector2(max, max) };
		rider.random_acc = new[] { new Vector2(acc, acc) };
		rider.random_sharp_speed = new[] { new Vector2(sharp, sharp) };
		rider.random_sharp_de_acc = new[] { new Vector2(sharpBrake, sharpBrake) };
		// The light and error ranges each hold one zero entry.
		rider.random_light_speed = new Vector2[1];
		rider.random_light_acc = new Vector2[1];
		rider.random_error = new Vector2[1];
		return rider;
	}

	static void Until(Func<bool> done, float seconds = 10f)
	{
		// Steps 0.02 s frames until done holds, at most seconds / 0.02 of them (500 for the
		// default 10 s), then fails if done is still false.
		for (int i = 0; i < seconds / 0.02f && !done(); i++) EngineHost.Step();
		Assert.True(done());
	}

	[Fact]
	public void T15_CarInSideTriggerDodgesSlowsThenRegainsSpeedAndLane()
	{
		var car = Make<hoMove>("car");
		car.speed = 25f;
		car.transform.position = new Vector3(2f, 0f, 7f);
		car.gameObject.AddComponent<SideWayColliderScriptCar1>().speedChange = car;
		Collider side = Trigger("SideLeft");
		Frames(1);

		// A SideLeft trigger is expected to move the car to x 3 within ten frames and cut its
		// speed from 25 to 3.
		car.SendMessage("OnTriggerEnter", side);
		Frames(10);
		Assert.Equal(3f, car.transform.position.x, 3);
		Assert.Equal(3f, car.speed);
		car.SendMessage("OnTriggerExit", side);

		// Speed stays 3 until 2.7 to 3.1 s after the exit, then returns to 25 while x stays 3. Two
		// seconds later the car is back at x 2 with z unchanged.
		EngineHost.Run(2.7f);
		Assert.Equal(3f, car.speed);
		EngineHost.Run(0.4f);
		Assert.Equal(25f, car.speed);
		Assert.Equal(3f, car.transform.position.x, 3);
		EngineHost.Run(2f);
		Assert.Equal(2f, car.transform.position.x, 3);
		Assert.Equal(7f, car.transform.position.z, 3);
		NoErrors();
	}

	[Fact]
	public void T15_Check_TriggerWithOtherTagMovesNoCar()
	{
		var car = Make<hoMove>("car");
		car.speed = 25f;
		car.transform.position = new Vector3(2f, 0f, 7f);
		car.gameObject.AddComponent<SideWayColliderScriptCar1>().speedChange = car;
		Frames(1);

		car.SendMessage("OnTriggerEnter", Trigger("Player"));
		Frames(10);
		Assert.Equal(2f, car.transform.position.x);
		Assert.Equal(25f, car.speed);
		NoErrors();
	}

	[Fact]
	public void T15_BoxraycastPushIsUndoneTrucksComeLateAndPathArrowShowsThreeSeconds()
	{
		var delay = Make<VehicaldelayScript>();
		delay.truck2 = Hidden("truck2");
		delay.truck3 = Hidden("truck3");
		var truck = Make<PathIndicator>("truck");
		truck.arrow1 = Hidden("arrow");
		var car = Make<VehiclesRealMove>("car");
		car.transform.position = new Vector3(3f, 0f, 5f);
		car.colliderOne = Hidden("colliderOne");
		car.colliderTwo = Hidden("colliderTwo");
		EngineHost.Run(1f);

		// The Path trigger at t = 1 shows the arrow. It is still up at 3.9 s and gone by 4.1 s,
		// about three seconds.
		truck.SendMessage("OnTriggerEnter", Trigger("Path"));
		Assert.True(truck.arrow1.activeSelf);
		Collider box = Trigger("Boxraycast");
		// Boxraycast is expected to push the car from x 3 to 5.8 within five frames. On exit both
		// colliders are expected active.
		car.SendMessage("OnTriggerEnter", box);
		Frames(5);
		Assert.Equal(5.8f, car.transform.position.x, 3);
		car.SendMessage("OnTriggerExit", box);
		Assert.True(car.colliderOne.activeSelf && car.colliderTwo.activeSelf);

		EngineHost.Run(2.8f);
		Assert.True(truck.arrow1.activeSelf);
		EngineHost.Run(0.2f);
		Assert.False(truck.arrow1.activeSelf);
		// The push holds to t 4.9 and is undone by t 5.2, with the car back at x 3.
		EngineHost.Run(0.8f);
		Assert.Equal(5.8f, car.transform.position.x, 3);
		EngineHost.Run(0.3f);
		Assert.Equal(3f, car.transform.position.x, 3);

		// truck2 is expected to appear between 6.7 and 6.9 s from the start, and truck3 between
		// 13.4 and 13.6 s.
		EngineHost.Run(1.5f);
		Assert.False(delay.truck2.activeSelf);
		EngineHost.Run(0.2f);
		Assert.True(delay.truck2.activeSelf);
		EngineHost.Run(6.5f);
		Assert.False(delay.truck3.activeSelf);
		EngineHost.Run(0.2f);
		Assert.True(delay.truck3.activeSelf);
		NoErrors();
	}

	[Fact]
	public void T15_LaneChangeIsOneSidewaysStepAndItsTurnBackEvenInTheFirstSecond()
	{
		var z = Wired(Make<VehiclesRealMoveZ>());
		var zn = Wired(Make<VehiclesRealMoveZN>());
		z.transform.position = zn.transform.position = new Vector3(3f, 0f, 5f);
		Frames(5);

		Collider box = Trigger("Boxraycast");
		// The trigger comes at 0.1 s. VehiclesRealMoveZ steps to x 5.5 and VehiclesRealMoveZN to x
		// 0.2, and 4 s later both are back at x 3.
		z.SendMessage("OnTriggerEnter", box);
		zn.SendMessage("OnTriggerEnter", box);
		Frames(5);
		Assert.True((z.transform.position - new Vector3(5.5f, 0f, 5f)).magnitude < 1e-4f, z.transform.position.ToString());
		Assert.True((zn.transform.position - new Vector3(0.2f, 0f, 5f)).magnitude < 1e-4f, zn.transform.position.ToString());
		EngineHost.Run(4f);
		Assert.True((z.transform.position - new Vector3(3f, 0f, 5f)).magnitude < 1e-4f);
		Assert.True((zn.transform.position - new Vector3(3f, 0f, 5f)).magnitude < 1e-4f);
		NoErrors();
	}

	[Fact]
	public void B10_OpponentStopsAtMarkThenRidesLoopBrakingAndLeaningIntoSharpTurn()
	{
		// set_2_fast_biker is static, so each B10 test sets it before building riders.
		Show_turning_heavy.set_2_fast_biker = 7;
		var hm = Make<hoMove>("opponent");
		hm.transform.position = new Vector3(10f, 0f, 0f);
		hm.waypoints = new[] { Point("a", -20f, 0f), Point("s_l", -20f, -40f), Point("b", 20f, -40f), Point("c", 20f, 0f) };
		hm.speed = 10f;
		var covered = hm.gameObject.AddComponent<get_covered_waypoints>();
		// With greater_this_this 5 and the rider disabled, the opponent starting at x 10 is
		// expected to stop with speed 0 at x 4.5 to 5.
		hm.gameObject.AddComponent<set_bike_to_start_move>().greater_this_this = 5f;
		Show_turning_heavy rider = Bike(hm, 30f, 5f, 8f, 10f);
		rider.enabled = false;

		EngineHost.Run(1f);
		float mark = hm.transform.position.x;
		Assert.Equal(0f, hm.speed);
		Assert.InRange(mark, 4.5f, 5f);

		rider.enabled = true;	// start_moving.start_movement
		EngineHost.Run(1f);
		Assert.True(hm.speed > 5f && hm.transform.position.x < mark);

		// Reaching point 1 counts two covered points. Then 1.5 s into that leg the speed should be
		// near the sharp speed of 8, the brake light above 6, the lean 30 to 45 degrees and the
		// rider shifted over 1 sideways.
		Until(() => hm.currentPoint == 1);
		Assert.Equal(2, covered.get_covered_points());
		EngineHost.Run(1.5f);
		Assert.InRange(hm.speed, 7.5f, 8.5f);
		Assert.True(rider.brakeLight.intensity > 6f);
		Assert.InRange(rider.transform.localEulerAngles.z, 30f, 45.1f);
		Assert.True(rider.transform.localPosition.x > 1f);

		// One second after reaching point 2, speed should be past 15, the light under 1 and the
		// lean under 5.
		Until(() => hm.currentPoint == 2);
		EngineHost.Run(1f);
		Assert.True(hm.speed > 15f);
		Assert.True(rider.brakeLight.intensity < 1f);
		Assert.True(rider.transform.localEulerAngles.z < 5f);

		// Back at point 0 the count is 5, three more than at point 1, one for each point passed.
		Until(() => hm.currentPoint == 0);
		Assert.Equal(5, covered.get_covered_points());
		NoErrors();
	}

	[Fact]
	public void B10_FollowerTakesOverOnceItsHoMoveGuidePasses()
	{
		Show_turning_heavy.set_2_fast_biker = 7;
		Transform[] path = { Point("finish", 50f, 0f) };
		var guide = Make<hoMove>("guide");
		guide.transform.position = new Vector3(-10f, 0f, 0f);
		guide.waypoints = path;
		guide.speed = 20f;
		var follower = Make<hoMove>("opponent");
		follower.transform.position = new Vector3(0f, 1f, 3f);
		follower.waypoints = path;
		follower.speed = 0f;
		Show_turning_heavy rider = Bike(follower, 0f, 0f, 0f, 0f);
		rider.enabled = false;
		follower.gameObject.AddComponent<follow_homove_obj>().homove_to_follow = guide.gameObject;

		// At 0.4 s the guide, moving at 20 from x -10, is near x -2 and short of the follower's x
		// 0, so nothing changes yet.
		EngineHost.Run(0.4f);
		Assert.False(rider.enabled);
		Assert.Equal(new Vector3(0f, 1f, 3f), follower.transform.position);

		// The guide reaches x 0 at 0.5 s. By 2.4 s the follower has taken over: the guide has
		// stopped at x 0 to 0.5, the follower sits at the guide's x with y and z 0, and its rider
		// is enabled.
		EngineHost.Run(2f);
		Assert.True(rider.enabled);
		Assert.Equal(0f, guide.speed);
		Vector3 at = guide.transform.position;
		Assert.InRange(at.x, 0f, 0.5f);
		Assert.Equal(at.x, follower.transform.position.x, 1);
		Assert.Equal(0f, follower.transform.position.y);
		Assert.Equal(0f, follower.transform.position.z, 1);
		NoErrors();
	}

	[Fact]
	public void B10_OpponentCountsOneLapPerFinishPassAndFasterFallsInCrashAfterFiveSeconds()
	{
		Show_turning_heavy.set_2_fast_biker = 7;
		Transform[] path = { Point("a", 0f, 500f) };
		hoMove[] hm = new hoMove[2];
		Show_turning_heavy[] rider = new Show_turning_heavy[2];
		// Two opponents tagged Opponents head for z 500. Opponent 0 rides at 30 from x 0, and
		// opponent 1 at 10 from x 3.
		for (int i = 0; i < 2; i++) {
			hm[i] = Make<hoMove>("opponent" + i);
			hm[i].tag = "Opponents";
			hm[i].transform.position = new Vector3(3f * i, 0f, 0f);
			hm[i].waypoints = path;
			hm[i].speed = i == 0 ? 30f : 10f;
			hm[i].gameObject.AddComponent<get_covered_laps>();
			rider[i] = Bike(hm[i], hm[i].speed, 5f, 0f, 10f);
			rider[i].gameObject.AddComponent<enemy_colission_detection>();
		}
		Animation heavy = rider[0].anim_obj.GetComponent<Animation>();
		var crash = new Collision(rider[1].gameObject);
		var finish = Trigger("race_over_obj");
		EngineHost.Run(1f);

		// At t = 1 the hit leaves rider 0 up, and two finish passes in a row count only one lap.
		rider[0].SendMessage("OnCollisionEnter", crash);
		Assert.False(rider[0].death);
		rider[0].SendMessage("OnTriggerEnter", finish);
		rider[0].SendMessage("OnTriggerEnter", finish);
		Assert.Equal(1, hm[0].GetComponent<get_covered_laps>().get_lap_completed());

		// At 5.1 s a third pass counts lap 2. The same hit now fells rider 0, playing death, and
		// sets the other bike's speed to 5.
		EngineHost.Run(4.1f);
		rider[0].SendMessage("OnTriggerEnter", finish);
		Assert.Equal(2, hm[0].GetComponent<get_covered_laps>().get_lap_completed());
		rider[0].SendMessage("OnCollisionEnter", crash);
		Assert.True(rider[0].death && heavy.IsPlaying("death"));
		Assert.Equal(5f, hm[1].speed);

		// One second after the fall, speed is 5 to 15 with the collider off. After two seconds he
		// has stopped with back_to_bike playing. After 4.5 s he is up, collider on and moving.
		EngineHost.Run(1f);
		Assert.InRange(hm[0].speed, 5f, 15f);
		Assert.False(rider[0].GetComponent<BoxCollider>().enabled);
		EngineHost.Run(1f);
		Assert.Equal(0f, hm[0].speed);
		Assert.True(heavy.IsPlaying("back_to_bike"));
		EngineHost.Run(2.5f);
		Assert.False(rider[0].death);
		Assert.True(rider[0].GetComponent<BoxCollider>().enabled && hm[0].speed > 0f);
		NoErrors();
	}
}
