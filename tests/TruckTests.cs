/*
 * Plays levels 1 and 3 through Play with touches on the pedals, buttons and steering wheel. The
 * tests then read wheel torques and angles, lamps, sounds, cameras, pause state, the saved unlock
 * count and printed device lines. Positions are GUI pixels on a 1280 by 720 screen, and each test
 * loads its own scene so nothing carries over.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class TruckTests
{
	/// <summary>
	/// gas and brake begin with a space so they can follow "down", "move" or "up".
	/// </summary>
	const string gas = " 1160 600", brake = " 960 600", pause = "tap 1210 70", camera = "tap 1100 70";
	const string store = "[device] opens market://details?id=com.example.trucksimulator";

	[Fact]
	public void AtAStandstillTheWheelGivesFullLockOrSteersStraight()
	{
		Play.Scene("1");
		Play.Do("down 60 420", "move 60 400", "move 120 340", "wait 0.04");
		// At a standstill the steering input is divided by a speed of 0, so it is infinite and
		// CarControl clamps it to the full 30 degrees.
		Assert.Equal(30, Play.Wheel.steerAngle);
		Play.Do("up 120 340", "wait 1");
		// Once the wheel springs back to centre the input is 0 divided by 0, which is NaN, and
		// CarControl steers straight.
		Assert.Equal(0, Play.Wheel.steerAngle);
		Play.Do("down 120 340", "move 60 420", "wait 0.04");
		Assert.Equal(-30, Play.Wheel.steerAngle);
	}

	[Fact]
	public void PedalsDriveTheWheelsWithLightsAndSounds()
	{
		Play.Scene("1");
		Play.Do("down" + gas);
		Assert.Equal(400, Play.Wheel.motorTorque);
		Assert.True(Play.Thing("motorsesi").audio.active);
		// Sliding the gas finger onto the brake and lifting it there leaves neither torque
		// applied.
		Play.Do("move" + brake, "up" + brake);
		Assert.Equal(0, Play.Wheel.motorTorque);
		Assert.Equal(0, Play.Wheel.brakeTorque);
		Play.Do("down" + brake);
		Assert.Equal(1000, ((WheelCollider)Play.Thing("FrontRightWheel").transform.GetComponent("WheelCollider")).brakeTorque);
		Assert.True(Play.Lit("solstop") && Play.Lit("sagstop"));
		Assert.Contains("[device] frenobject plays its sound", Play.Printed);
		// Sliding the brake finger back onto the gas swaps the torques at once.
		Play.Do("move" + gas);
		Assert.Equal(400, Play.Wheel.motorTorque);
		Assert.Equal(0, Play.Wheel.brakeTorque);
		Play.Do("up" + gas, "up" + brake);
		Assert.False(Play.Thing("motorsesi").audio.active || Play.Lit("solstop") || Play.Lit("sagstop"));
		// A press high on a pedal, lifted there, lets it go.
		Play.Do("tap 1160 500");
		Assert.Equal(0, Play.Wheel.motorTorque);
		Assert.False(Play.Thing("motorsesi").audio.active);
		Play.Do("tap 960 500");
		Assert.Equal(0, Play.Wheel.brakeTorque);
		Assert.False(Play.Lit("solstop"));
	}

	[Fact]
	public void WheelTurnsOneWayByCirclingIsClampedSpringsBackAndSteersLessWithSpeed()
	{
		Play.Scene("1");
		Play.TurnWheel("direksiyon");

		Play.Scene("1", ("control", 2));
		Play.Do("tilt 0.5 0 0", "speed 24", "wait 0.04");
		// At speed 24 the tilt gives 7.5 degrees, so angle times speed is 180, as it is for the
		// full wheel at 18 × 10 and 9 × 20.
		Assert.Equal(7.5f, Play.Wheel.steerAngle, 3);
		Assert.False(Play.Drew("direksiyon"));
	}

	[Fact]
	public void HeadlightsHornAndSignals()
	{
		Play.Scene("1");
		Assert.True(Play.Drew("far"));
		Play.Do("tap 70 240");
		// The headlight button switches the range between 0 and 300; the button beside it sounds
		// the horn.
		Assert.Equal(300, Play.Thing("kamyonfar").light.range);
		Play.Do("tap 70 240", "tap 180 240");
		Assert.Equal(0, Play.Thing("kamyonfar").light.range);
		Assert.Contains("[device] kornaobject plays its sound", Play.Printed);
		Play.Do("down 70 70", "wait 0.47");
		// Held, the left signal is lit after 14 frames, dark at the 15th (half a second) and lit
		// again by frame 30, with front and back together.
		Assert.True(Play.Lit("solonsinyal") && Play.Lit("arkasolsinyal"));
		Play.Do("wait 0.04");
		Assert.False(Play.Lit("solonsinyal") || Play.Lit("arkasolsinyal"));
		Play.Do("wait 0.5");
		Assert.True(Play.Lit("solonsinyal"));
		Play.Do("up 70 70", "tap 180 70");
		// Turning the right signal on puts the left one out.
		Assert.True(Play.Lit("sagonsinyal") && Play.Lit("arkasagsinyal"));
		Assert.False(Play.Lit("solonsinyal") || Play.Lit("arkasolsinyal"));
		Play.Do("tap 180 70", "wait 1");
		Assert.False(Play.Lit("sagonsinyal") || Play.Lit("arkasagsinyal"));
	}

	[Fact]
	public void CameraButtonCyclesTheCamerasAndADragTurnsTheActivePivot()
	{
		Play.Scene("1");
		string[] cameras = { "ickamera", "diskamera", "ustkamera", "tepekamera" };
		foreach (string next in new[] { "diskamera", "ustkamera", "tepekamera", "ickamera" })
		{
			Play.Do(camera);
			Assert.Equal(new[] { next }, cameras.Where(name => Play.Thing(name).camera.enabled));
		}
		// Four taps bring back the inside camera, so a fifth makes the outside one active; its
		// pivot turns 100 degrees for a 320-pixel drag while the other pivot stays at 0.
		Play.Do(camera, "down 640 300", "move 960 300");
		Assert.Equal(100, Play.Thing("kamerakuresi2").transform.localEulerAngles.y);
		// A drag that slides over the brake pedal leaves the camera alone.
		Play.Do("up 960 300", "down 640 600", "move" + brake);
		Assert.Equal(100, Play.Thing("kamerakuresi2").transform.localEulerAngles.y);
		Assert.Equal(0, Play.Thing("kamerakuresi").transform.localEulerAngles.y);
	}

	[Fact]
	public void PauseResumesRestartsOrGoesToTheMenu()
	{
		Play.Scene("1");
		Play.Do(pause);
		Assert.True(Play.Drew("resumetexture") && !Play.Drew("pauseicon"));
		Assert.Equal(0, Time.timeScale);
		Play.Do("tap 640 300", "wait 0.04");
		Assert.True(Play.Drew("pauseicon"));
		Assert.Equal(1, Time.timeScale);
		// Restarting reloads level 1 with the car at rest and time running again.
		Play.Do("speed 5", pause, "tap 640 150", "wait 0.04");
		Assert.Equal("1", Application.loadedLevelName);
		Assert.Equal(0, Host.car.rigidbody.velocity.magnitude);
		Assert.True(Play.Drew("pauseicon"));
		Play.Do(pause, "tap 640 440");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeShowsTheExitScreenWithRateAndExit()
	{
		Play.Scene("1");
		Play.Do("key escape", "tap 640 150");
		Assert.True(Play.Drew("exittexture"));
		Assert.Contains(store, Play.Printed);
		string printed = Play.Process("1", "show", "key escape", "tap 640 300", "show");
		// The two shows in the separate process print "scene 1" only once between them.
		Assert.Single(Regex.Matches(printed, "scene 1"));
	}

	[Fact]
	public void ParkingInBothZonesCompletesTheLevel()
	{
		Play.Scene("1");
		// Being in only one zone at a time does not finish the level; both zones must hold the car
		// together.
		Play.Do("park1 in", "wait 0.04", "park1 out", "park2 in", "wait 0.04");
		Assert.False(Host.car.rigidbody.isKinematic);
		Play.Do("park1 in", "wait 0.04");
		Assert.True(Host.car.rigidbody.isKinematic);
		Assert.True(Play.Drew("nexttexture"));
		// Finishing level 1 saves 2 as the unlock count and prints one ad line.
		Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
		Assert.Contains("[ad] an interstitial ad would show here", Play.Printed);
		Play.Do("tap 640 300");
		Assert.Contains(store, Play.Printed);
		// 27 frames after Next the level is still 1 with LOADING shown; three more frames load
		// level 2.
		Play.Do("tap 640 150", "wait 0.9");
		Assert.True(Play.Drew("LOADING..."));
		Assert.Equal("1", Application.loadedLevelName);
		Play.Do("wait 0.1");
		Assert.Equal("2", Application.loadedLevelName);
	}

	[Fact]
	public void UnlockOnlyMovesForwardAndTheAdShowsOnEveryOtherEndScreen()
	{
		Play.Scene("3", ("kacacik", 5));
		// Levels 3, 4 and 5 are finished in turn, each tap 640 150 moving on to the next. Levels 3
		// and 4 leave the saved 5 alone and level 5 raises it to 6, while the ad count goes 1, 1,
		// 2.
		foreach ((int unlocked, int ads) in new[] { (5, 1), (5, 1), (6, 2) })
		{
			Play.Do("park1 in", "park2 in", "wait 0.04");
			Assert.Equal(unlocked, PlayerPrefs.GetInt("kacacik"));
			Assert.Equal(ads, Regex.Matches(Play.Printed, "interstitial").Count);
			Play.Do("tap 640 150", "wait 1");
		}
	}
}
