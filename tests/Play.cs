using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays scenes through the example host, as a player would, and reads what they did.</summary>
static class Play
{
	static StringWriter output = new StringWriter();

	/// <summary>Starts a scene with only the given saved values and runs its first frame.</summary>
	public static void Scene(string name, params (string key, int value)[] saved)
	{
		File.Delete(PreviewLabs.PlayerPrefs.file);
		PreviewLabs.PlayerPrefs.values = null;
		foreach ((string key, int value) in saved)
			PreviewLabs.PlayerPrefs.SetInt(key, value);
		Console.SetOut(output = new StringWriter());
		Input.acceleration = Vector3.zero;
		Time.timeScale = 1;
		Host.LoadScene(name);
		Host.Frame();
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	public static string Printed => output.ToString();

	public static bool Drew(string content) => GUI.draws.Exists(drawn => drawn.content == content);

	public static string[] Buttons => GUI.draws.Where(drawn => drawn.kind == "button").Select(drawn => drawn.content).ToArray();

	public static float Rotation(string texture) => GUI.draws.Find(drawn => drawn.content == texture).rotation;

	public static GameObject Thing(string name) => Engine.objects.Find(thing => thing.name == name);

	public static WheelCollider Wheel => (WheelCollider)Thing("FrontLeftWheel").transform.GetComponent("WheelCollider");

	public static bool Lit(string lamp) => Thing(lamp).renderer.enabled;

	/// <summary>Circles the wheel clockwise through its four quarters, two moves in each (the first move
	/// in a quarter only takes a new starting point): the angle drawn grows after each quarter up to the
	/// clamp, steers less at a higher speed, and springs back once the wheel is let go.</summary>
	public static void TurnWheel(string texture)
	{
		string[][] quarters =
		{
			new[] { "move 60 400", "move 120 340" },
			new[] { "move 240 340", "move 300 420" },
			new[] { "move 300 540", "move 240 620" },
			new[] { "move 120 620", "move 60 540" },
			new[] { "move 60 420", "move 120 340" },
			new[] { "move 240 340", "move 300 420" },
		};
		Do("speed 10", "down 60 420");
		Assert.Equal(new float[] { 60, 130, 200, 270, 340, 360 }, quarters.Select(moves => { Do(moves); return Rotation(texture); }));
		Do("wait 0.04");
		Assert.Equal(18, Wheel.steerAngle, 3);
		Do("speed 20", "wait 0.04");
		Assert.Equal(9, Wheel.steerAngle, 3);
		Do("up 300 420", "wait 0.04");
		Assert.Equal(356, Rotation(texture));
		Do("wait 4");
		Assert.InRange(Rotation(texture), -3, 3);
		SteerBesideAnotherFinger(texture);
	}

	/// <summary>Finger 1 turns the wheel while finger 0 drags elsewhere, which leaves the wheel's anchor
	/// alone; finger 1 slides off the wheel and lifts there, which lets the wheel spring back.</summary>
	public static void SteerBesideAnotherFinger(string texture)
	{
		Do("down 60 420 1", "move 60 400 1", "down 640 300", "move 700 300", "move 120 340 1");
		Assert.Equal(60, Rotation(texture));
		Do("move 400 340 1", "up 400 340 1", "wait 1");
		Assert.Equal(0, Rotation(texture));
	}

	/// <summary>Runs the built example as its own process with the given scene and input lines.</summary>
	public static string Process(string scene, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll " + scene)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = AppContext.BaseDirectory,
		};
		using Process example = System.Diagnostics.Process.Start(start);
		example.StandardInput.Write(string.Join("\n", commands) + "\n");
		example.StandardInput.Close();
		string printed = example.StandardOutput.ReadToEnd();
		example.WaitForExit();
		return printed;
	}
}
