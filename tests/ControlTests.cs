/*
 * Drives the human and the scenery through the console player and checks movement by comparing
 * positions and facing before and after timed waits. Each test starts fresh with Play.Start,
 * enters a level with Play.Level, and then sends commands through Play.Do. Moved records the
 * human's position, runs its commands and returns the straight-line distance covered, so a result
 * of zero means the human stood still.
 */
using System;
using UnityEngine;
using Xunit;

public class ControlTests {
	/// <summary>
	/// Turns the object's local forward axis into world space, so its x and z give the ground
	/// direction the object points in.
	/// </summary>
	static Vector3 Facing (string name) {
		return Play.Obj (name).transform.TransformDirection (Vector3.forward);
	}

	/// <summary>
	/// Returns only a length, so a step forward and a step back of equal size give the same value;
	/// the backing-up checks compare positions directly instead.
	/// </summary>
	static float Moved (params string[] commands) {
		Vector3 before = Play.At ("Human");
		Play.Do (commands);
		return Vector3.Distance (before, Play.At ("Human"));
	}

	[Fact]
	public void HumanWalksItsRouteFacingTheNextNodeAndStopsAtTheLast () {
		Play.Start ();
		Play.Level (6);
		Play.Do ("click ChosepetsControl SelectAnimal", "wait 1");
		Assert.InRange (Play.At ("Human").z, 16.8f, 17.2f);
		// A z near -1 means the forward axis points straight down world -z, toward the route's
		// next node.
		Assert.InRange (Facing ("Human").z, -1.01f, -0.99f);
		Play.Do ("click Genral2 Pausee");
		// Pausing freezes the walk, so a one-second wait covers exactly zero distance.
		Assert.Equal (0, Moved ("wait 1"));
		Play.Do ("click Genral2 Resum");
		Play.Do ("wait 5");
		Assert.InRange (Vector3.Distance (Play.At ("Human"), Play.At ("RouteToBike2")), 0, 0.1f);
		// The human has reached the last node, so the route is over and a further second adds
		// nothing.
		Assert.Equal (0, Moved ("wait 1"));
	}

	[Fact]
	public void TouchStickWalksTurnsAndRunsTheHuman () {
		Play.Start ();
		Play.Level (1);
		Play.Do ("click ChoosePets SelectAnimal");
		// A push at 120,120 walks about 5 units in one second and, as the next check shows, turns
		// the human neither way.
		Assert.InRange (Moved ("touch 120 120", "wait 1"), 4.8f, 5.5f);
		Assert.Equal (0, Facing ("Human").x);
		Play.Do ("untouch", "wait 0.1");
		Assert.Equal ("idle", Play.Clip ("Human"));
		// A touch right of the walking point, at 150,110, turns the human so its facing gains a
		// positive x.
		Play.Do ("touch 150 110", "wait 1", "untouch");
		Assert.True (Facing ("Human").x > 0.3f);
		// Running covers 17 to 19 units a second, about 3.5 times walking speed, and starts
		// draining the stamina slider.
		Assert.InRange (Moved ("click HumanCanvas runactive", "touch 120 120", "wait 1"), 17, 19);
		Assert.Equal ("Runing", Play.Clip ("Human"));
		Assert.True (Play.Obj ("slider").GetComponent<UnityEngine.UI.Slider> ().value < 0.95f);
		Assert.InRange (Moved ("click HumanCanvas runUpactive", "wait 1"), 4.8f, 5.5f);
	}

	[Fact]
	public void TouchStickBacksUpRunsOutOfStaminaAndIgnoresTouchesOffIt () {
		Play.Start ();
		Play.Level (1);
		Play.Do ("click ChoosePets SelectAnimal");
		Assert.Equal (0, Moved ("touch 600 300", "wait 1", "untouch"));
		// 120,72 lies below the forward walking point, so the human backs up and its z falls under
		// -2.
		Play.Do ("touch 120 72", "wait 1");
		Assert.True (Play.At ("Human").z < -2);
		// Sixteen seconds of running empty the stamina, so the next second is back to walking
		// distance and running is switched off.
		Play.Do ("untouch", "click HumanCanvas runactive", "touch 120 120", "wait 16");
		Assert.InRange (Moved ("wait 1"), 4.8f, 5.5f);
		Assert.False (Play.Obj ("HumanCanvas").GetComponent<PlayerJoyStick> ().isrunning);
	}

	[Fact]
	public void MouseStickWalksTurnsBacksUpAndRunsWithZ () {
		Play.Start ();
		Play.Level (6);
		Play.Do ("click ChosepetsControl SelectAnimal", "wait 8");
		Vector3 facing = Facing ("Human");
		Assert.Equal (0, Moved ("mouse 600 300", "wait 1", "unmouse"));
		Vector3 before = Play.At ("Human");
		Play.Do ("mouse 120 175", "wait 1");
		// With the mouse stick the human steps 0.5 along the facing it had at the end of its
		// route.
		Assert.InRange (Vector3.Distance (before + facing * 0.5f, Play.At ("Human")), 0, 0.05f);
		// Holding Z runs at 1.45 to 1.6 per second, about three times the 0.5 walk.
		Assert.InRange (Moved ("key Z", "wait 1"), 1.45f, 1.6f);
		Play.Do ("unkey Z", "unmouse");
		Assert.Equal ("Carry", Play.Clip ("Human"));
		before = Play.At ("Human");
		Play.Do ("mouse 120 125", "wait 1", "unmouse");
		// 120,125 lies below the forward point and backs the human at half the forward speed,
		// 0.25.
		Assert.True (Vector3.Distance (before - facing * 0.25f, Play.At ("Human")) < 0.05f);
		Play.Do ("mouse 170 160", "wait 1", "unmouse");
		Assert.True (Vector3.Distance (facing, Facing ("Human")) > 0.3f);
	}

	[Fact]
	public void OnAPhoneAFingerOnTheShopStickWalksTheHumanAndLiftingItStopsIt () {
		// The platform variable is cleared in finally so that the tests after this one see no
		// phone platform.
		Environment.SetEnvironmentVariable ("PLAYER_PLATFORM", "Android");
		try {
			Play.Start ();
			Play.Level (6);
			Play.Do ("click ChosepetsControl SelectAnimal", "wait 8");
			Vector3 before = Play.At ("Human") + Facing ("Human") * 0.5f;
			Play.Do ("touch 120 175", "wait 1");
			Assert.InRange (Vector3.Distance (before, Play.At ("Human")), 0, 0.05f);
			Assert.NotEqual (new Vector3 (0.15f, 0.25f, 0), Play.At ("HumanCanvas"));
			Play.Do ("untouch");
			Assert.Equal ("Carry", Play.Clip ("Human"));
			// Lifting the finger puts the stick canvas back at 0.15,0.25,0 and stops the walk.
			Assert.Equal (new Vector3 (0.15f, 0.25f, 0), Play.At ("HumanCanvas"));
			Assert.Equal (0, Moved ("wait 1"));
		} finally {
			Environment.SetEnvironmentVariable ("PLAYER_PLATFORM", null);
		}
	}

	[Fact]
	public void SceneryTurnsAndTheHitTriggerFollowsThePlayer () {
		Play.Start ();
		Play.Level (1);
		Vector3 before = Facing ("Rotation");
		Play.Do ("wait 1");
		Vector3 after = Facing ("Rotation");
		// The dot product of the two ground directions is the cosine of the angle turned in one
		// second, and 0.906 is about 25 degrees.
		Assert.InRange (before.x * after.x + before.z * after.z, 0.905f, 0.907f);
		// A negative cross term means the turn went from +z toward +x, clockwise seen from above.
		Assert.True (before.x * after.z - before.z * after.x < 0);
		Vector3 away = Play.At ("RearLookAt") - Play.At ("CrossBike");
		Assert.InRange (Vector3.Distance (Facing ("RearLookAt"), away * (1 / away.magnitude)), 0, 0.01f);
		Assert.True (HitOFF.Over);
		Play.Mount ();
		Play.Do ("exit HitOFF CrossBike");
		Assert.False (HitOFF.Over);
		Play.Do ("enter HitOFF CrossBike");
		Assert.True (HitOFF.Over);
	}
}
