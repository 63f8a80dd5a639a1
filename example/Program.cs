// The example host: it does the part that the engine's scene files and the player's device would do.
// It builds each scene's objects, starts the first scene and plays it from typed commands (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>The truck or car of a level scene; null in the loading screen and the menu.</summary>
	public static GameObject car;
	static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

	public static int Main(string[] args)
	{
		// With no argument the loading screen starts; a refused name ends the program with exit
		// code 1 before any input is read.
		if (!LoadScene(args.Length > 0 ? args[0] : "Loading"))
			return 1;
		string line;
		// Each line is one command, read until standard input ends, after which the program
		// returns 0.
		while ((line = Console.ReadLine()) != null)
			Run(line);
		return 0;
	}

	/// <summary>Builds the scene's objects as its scene file would; an unknown name is refused.</summary>
	public static bool LoadScene(string name)
	{
		// A level is a plain number from 1 to 30: "7" qualifies, while "07" or "+7" parse to 7 but
		// fail the string comparison, so they are refused as they are not one of the three named
		// scenes either.
		bool level = int.TryParse(name, out int number) && number >= 1 && number <= 30 && name == number.ToString();
		if (!level && name != "Loading" && name != "Menu" && name != "direksiyon")
		{
			Console.WriteLine("no such scene: " + name);
			return false;
		}
		Engine.NewScene(name);
		// The cache is cleared along with the engine's lists so Named builds fresh objects for
		// this scene. Resetting car makes the speed and park commands fail outside a level.
		named.Clear();
		car = null;
		if (name == "Loading")
			Fill(new GameObject("Loading").AddComponent<ilkscene>());
		else if (name == "Menu")
		{
			Fill(new GameObject("Menu").AddComponent<menuscript>());
			Named("musik").AddComponent<AudioSource>().volume = 0.3f;
		}
		else
		{
			// Levels name the car "kamyon" and the steering-wheel scene names it "araba"; both get
			// the Rigidbody and CarControl before their driving script.
			car = new GameObject(level ? "kamyon" : "araba");
			car.AddComponent<Rigidbody>();
			Fill(car.AddComponent<CarControl>());
			if (!level)
				Fill(car.AddComponent<direksiyon>());
			else
			{
				// Levels 11 to 20 take uzunyolscript and every other level takes hareket: "11" and
				// "20" get the first, "10" and "21" the second. The driving script is added last,
				// which the park commands rely on.
				Fill(number > 10 && number <= 20 ? car.AddComponent<uzunyolscript>() : car.AddComponent<hareket>());
				// Named returns any object that Fill already made for a field of the same name, so
				// these components go onto the objects the script holds.
				foreach (string sound in new[] { "motorsesi", "frenobject", "kornaobject" })
					Named(sound).AddComponent<AudioSource>();
				foreach (string lamp in new[] { "solstop", "sagstop", "solonsinyal", "sagonsinyal", "arkasolsinyal", "arkasagsinyal" })
					Named(lamp).AddComponent<Renderer>().enabled = false;
				Named("kamyonfar").AddComponent<Light>();
				foreach (string camera in new[] { "diskamera", "ustkamera", "tepekamera" })
					Named(camera).camera.enabled = false;
			}
		}
		return true;
	}

	static GameObject Named(string name)
	{
		// The object is created on the first use of a name; later calls in the same scene return
		// that same object.
		if (!named.TryGetValue(name, out GameObject found))
			named[name] = found = new GameObject(name);
		return found;
	}

	/// <summary>Fills a script's public fields as the scene file would: a blank placeholder for each
	/// texture and skin, an object named after the field for each object or component.</summary>
	static void Fill(Component script)
	{
		// DeclaredOnly takes only the fields the script's own class declares. Fields of any other
		// type, such as numbers or strings, keep whatever the script gives them.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Type type = field.FieldType;
			if (type == typeof(Texture) || type == typeof(GUISkin))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(type);
				// The placeholder carries the field's name, which is what the GUI record prints
				// for a drawn texture.
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
			else if (type == typeof(GameObject))
				field.SetValue(script, Named(field.Name));
			else if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject owner = Named(field.Name);
				// GetComponent matches the simple type name, so two fields naming the same object
				// and type share one component. For example, a WheelCollider field FrontLeftWheel
				// gives the object "FrontLeftWheel" a single WheelCollider.
				field.SetValue(script, owner.transform.GetComponent(type.Name) ?? owner.AddComponent(type));
			}
		}
	}

	/// <summary>Runs one frame; a scene asked for during it is loaded after it.</summary>
	public static void Frame()
	{
		Engine.Frame();
		// The request is taken and cleared before loading, so it is acted on once. LoadScene
		// prints and refuses an unknown name, and then the current scene stays.
		string next = Engine.levelToLoad;
		Engine.levelToLoad = null;
		if (next != null)
			LoadScene(next);
	}

	static void Touch(TouchPhase phase, string[] words)
	{
		// The arguments are x, y and an optional finger number that defaults to 0; each touch
		// command runs exactly one frame.
		Engine.Touch(phase, Number(words[1]), Number(words[2]), words.Length > 3 ? int.Parse(words[3]) : 0);
		Frame();
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	/// <summary>Runs one typed command; see the README for the list.</summary>
	public static void Run(string line)
	{
		// Text after '#' is dropped and runs of spaces collapse: "tap 640 300  # start" gives tap,
		// 640 and 300.
		string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			switch (words[0])
			{
				case "tap":
					// A tap takes two frames at the same point; the button is pressed in the
					// second one, when the finger lifts.
					Touch(TouchPhase.Began, words);
					Touch(TouchPhase.Ended, words);
					return;
				case "down":
					Touch(TouchPhase.Began, words);
					return;
				case "move":
					Touch(TouchPhase.Moved, words);
					return;
				case "up":
					Touch(TouchPhase.Ended, words);
					return;
				case "key" when words[1] == "escape":
					// The key is held for one frame only, because Engine.Frame clears held keys at
					// its end.
					Input.heldKeys.Add(KeyCode.Escape);
					Frame();
					return;
				case "tilt":
					// This sets the tilt without running a frame, and the tilt stays until the
					// next tilt command.
					Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
					return;
				case "speed" when car != null:
					// This sets the car's speed along z directly. With no car the guard fails and
					// the line is reported as not a command.
					car.rigidbody.velocity = new Vector3(0, 0, Number(words[1]));
					return;
				case "park1":
				case "park2":
					// The car's last component is its driving script. "in" selects park1giris or
					// park2giris, "out" selects the cikis method, and any other word looks up a
					// bare park1 or park2. With no car or no such method, the command falls
					// through to the report.
					MethodInfo park = car?.components[^1].GetType().GetMethod(words[0] + (words[1] == "in" ? "giris" : words[1] == "out" ? "cikis" : ""));
					if (park == null)
						break;
					park.Invoke(car.components[^1], null);
					return;
				case "wait":
					// The frame count is the seconds times 30, rounded: "wait 0.04" runs 1 frame,
					// "wait 1.1" runs 33 and "wait 0.01" runs none.
					for (int frames = (int)Math.Round(Number(words[1]) * 30); frames > 0; frames--)
						Frame();
					return;
				case "show":
					Show();
					return;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
		}
		// This is reached by an unknown command, a failed guard, a missing park method, or a
		// missing or malformed argument caught above.
		Console.WriteLine("not a command here: " + line.Trim());
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (Drawn drawn in GUI.draws)
			Console.WriteLine("  " + drawn);
		foreach (GameObject thing in Engine.objects)
		{
			List<string> state = new List<string>();
			foreach (Component component in thing.components)
				state.Add(component switch
				{
					Camera camera => camera.enabled ? "camera on" : "camera off",
					Renderer renderer => renderer.enabled ? "renderer on" : "renderer off",
					Light light => "light range " + light.range,
					AudioSource audio => "audio " + (audio.active ? "active" : "inactive") + " volume " + audio.volume,
					WheelCollider wheel => "motor " + wheel.motorTorque + " brake " + wheel.brakeTorque + " steer " + wheel.steerAngle,
					Rigidbody body => "kinematic " + body.isKinematic + " speed " + body.velocity.magnitude,
					Transform t when t.eulerAngles.x != 0 || t.eulerAngles.y != 0 || t.eulerAngles.z != 0 =>
						"angles " + t.eulerAngles.x + " " + t.eulerAngles.y + " " + t.eulerAngles.z,
					_ => null
				});
			// The switch yields null for components it does not show, including a transform whose
			// angles are all zero; objects left with nothing to show are not printed.
			state.RemoveAll(part => part == null);
			if (state.Count > 0)
				Console.WriteLine("  " + thing.name + ": " + string.Join(", ", state));
		}
	}
}
