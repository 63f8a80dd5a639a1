// Stand-in for the game engine's own side (UnityEngine): what the engine does to make scripts run.
// The host (example/) sets the input and calls Frame; Frame calls the scripts' messages, coroutines and
// repeating invokes, and the GUI keeps what OnGUI drew and presses the button under a lifted finger.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 30;

		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Repeat> coroutines = new List<Repeat>();
		internal static readonly List<Repeat> invokes = new List<Repeat>();

		/// <summary>Scaled seconds since the engine began.</summary>
		internal static double time;

		/// <summary>The scene that Application.LoadLevel asked for, for the host to load after the frame.</summary>
		public static string levelToLoad;

		internal class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public float rate;
		}

		/// <summary>Drops the scene's objects, scripts, coroutines and invokes before a scene loads.</summary>
		public static void NewScene(string name)
		{
			objects.Clear();
			behaviours.Clear();
			started.Clear();
			coroutines.Clear();
			invokes.Clear();
			Application.loadedLevelName = name;
		}

		/// <summary>One finger (its number, as the device keeps it from down to up) at (x, y) in GUI pixels, origin
		/// top-left, for the next frame. Scripts get it with y flipped; a lifted finger presses the first GUI
		/// button of the frame under it.</summary>
		public static void Touch(TouchPhase phase, float x, float y, int finger)
		{
			Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, Screen.height - y), fingerId = finger } };
			if (phase == TouchPhase.Ended)
				GUI.press = new Vector2(x, y);
		}

		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (started.Add(behaviour))
					Send(behaviour, "Start");
				Send(behaviour, "Update");
			}
			foreach (Repeat coroutine in coroutines.ToArray())
				if (coroutine.due <= time + 1e-6)
				{
					coroutines.Remove(coroutine);
					Resume(coroutine.owner, coroutine.routine);
				}
			foreach (Repeat invoke in invokes.ToArray())
				if (invoke.due <= time + 1e-6 && invokes.Contains(invoke))
				{
					invoke.due += invoke.rate;
					Send(invoke.owner, invoke.method);
				}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				Send(behaviour, "LateUpdate");
			GUI.draws.Clear();
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				GUI.rotation = 0;
				Send(behaviour, "OnGUI");
			}
			Input.touches = new Touch[0];
			Input.heldKeys.Clear();
			GUI.press = null;
		}

		/// <summary>Runs a coroutine to its next yield; a WaitForSeconds puts it off in scaled time.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				float wait = routine.Current is WaitForSeconds seconds ? seconds.seconds : 0;
				coroutines.Add(new Repeat { owner = owner, routine = routine, due = time + wait });
			}
		}

		static void Send(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	/// <summary>What one GUI call drew: kind, texture name or text, rect and the rotation in force.</summary>
	public struct Drawn
	{
		public string kind, content;
		public Rect rect;
		public float rotation;

		public override string ToString() => kind + " " + content + " " + rect + (rotation != 0 ? " rotated " + rotation : "");
	}

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>Each draw of the last frame, for the host to print.</summary>
		public static readonly List<Drawn> draws = new List<Drawn>();
		internal static Vector2? press;
		internal static float rotation;

		static void Draw(string kind, string content, Rect position) =>
			draws.Add(new Drawn { kind = kind, content = content, rect = position, rotation = rotation });

		static bool Pressed(Rect position)
		{
			if (press == null || !position.Contains(press.Value))
				return false;
			press = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) => Draw("texture", image?.name, position);

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => DrawTexture(position, image);

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => DrawTexture(position, image);

		public static bool Button(Rect position, string text)
		{
			Draw("button", text, position);
			return Pressed(position);
		}

		public static bool Button(Rect position, Texture image) => Button(position, image?.name);

		public static void Box(Rect position, string text) => Draw("box", text, position);

		public static void Label(Rect position, Texture image) => Draw("label", image?.name, position);
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.rotation += angle;
	}
}
