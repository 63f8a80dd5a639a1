/*
 * Plays level 11, whose truck the host gives uzunyolscript, and the steering-wheel scene through
 * Play. The level 11 test checks pedals, lights, horn, signals, camera, pause buttons, parking,
 * the unlock count and the next level. The other two turn the wheel and the orbit camera. Each
 * test starts with Play.Scene, so saved values and engine state do not carry over.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class HighwayAndWheelTests
{
	[Fact]
	public void HighwayTruckDrivesPausesParksAndExitsWithTextButtonsAndNoAd()
	{
		// Control setting 2 is saved, yet level 11 still draws the steering wheel, which level 1
		// does not draw with the same setting.
		Play.Scene("11", ("control", 2));
		Assert.True(Play.Drew("far") && Play.Drew("direksiyon"));
		Play.Do("down 1160 600");
		Assert.Equal(400, Play.Wheel.motorTorque);
		Play.Do("up 1160 600", "down 960 600");
		Assert.Equal(0, Play.Wheel.motorTorque);
		Assert.Equal(1000, Play.Wheel.brakeTorque);
		Assert.True(Play.Lit("solstop"));
		Play.Do("up 960 600", "tap 70 240", "tap 180 240", "tap 70 70", "tap 1100 70");
		Assert.Equal(0, Play.Wheel.brakeTorque);
		Assert.Equal(300, Play.Thing("kamyonfar").light.range);
		Assert.Contains("[device] kornaobject plays its sound", Play.Printed);
		Assert.True(Play.Lit("solonsinyal") && Play.Thing("diskamera").camera.enabled);
		Play.Do("tap 1160 500");
		Assert.Equal(0, Play.Wheel.motorTorque);
		Assert.False(Play.Thing("motorsesi").audio.active);
		Play.SteerBesideAnotherFinger("direksiyon");
		Play.Do("tap 1210 70");
		Assert.Equal(new[] { "RESTART", "RESUME", "MENU" }, Play.Buttons);
		Assert.Equal(0, Time.timeScale);
		Play.Do("tap 640 300", "park1 in", "park2 in", "wait 0.04");
		Assert.True(Host.car.rigidbody.isKinematic);
		// Finishing level 11 saves 12, one past the level played.
		Assert.Equal(12, PlayerPrefs.GetInt("kacacik"));
		Play.Do("tap 640 150", "wait 1");
		Assert.Equal("12", Application.loadedLevelName);
		// Unlike finishing level 1, finishing here prints no ad line.
		Assert.DoesNotContain("[ad]", Play.Printed);
		Play.Do("key escape");
		Assert.Equal(new[] { "yildiz", "EXIT" }, Play.Buttons);
	}

	[Fact]
	public void SteeringWheelSceneTurnsTheWheelAndSteersByIt()
	{
		Play.Scene("direksiyon");
		Play.TurnWheel("o");
	}

	[Fact]
	public void OrbitCameraTurnsAndTiltsWithinItsClamp()
	{
		Play.Scene("direksiyon");
		Play.Do("down 640 300", "move 960 400");
		Assert.Equal(100, Play.Thing("kamerakuresi").transform.localEulerAngles.y);
		Assert.Equal(55, Play.Thing("sphere").transform.rotation.eulerAngles.x);
		// Tilt stops at 70 degrees for a long drag down and at 10 for a drag to the top, while the
		// 320-pixel drag right turned the pivot 100 degrees.
		Play.Do("move 640 700");
		Assert.Equal(70, Play.Thing("sphere").transform.rotation.eulerAngles.x);
		Play.Do("move 640 0");
		Assert.Equal(10, Play.Thing("sphere").transform.rotation.eulerAngles.x);
		Assert.Equal(0, Play.Thing("kamerakuresi").transform.localEulerAngles.y);
	}
}
