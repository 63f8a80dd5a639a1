// Stand-in for the game engine (UnityEngine), which these machines don't have. It is not the engine:
// nothing is rendered, simulated or played. It holds only the members that the scripts in src/ call,
// and Engine.cs holds the engine's own side that makes scripts run, driven by a host (example/).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Engine.behaviours.Add(behaviour);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		T Find<T>() where T : Component => (T)components.Find(c => c is T);

		public Transform transform => Find<Transform>();
		public Rigidbody rigidbody => Find<Rigidbody>();
		public AudioSource audio => Find<AudioSource>();
		public Renderer renderer => Find<Renderer>();
		public Light light => Find<Light>();
		public Camera camera => Find<Camera>();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public Renderer renderer => gameObject.renderer;
		public Light light => gameObject.light;
		public Camera camera => gameObject.camera;

		public Component GetComponent(string type) => gameObject.components.Find(c => c.GetType().Name == type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, due = Engine.time + time, rate = repeatRate });

		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(r => r.owner == this && r.method == methodName);
	}

	/// <summary>One stored rotation serves eulerAngles, localEulerAngles and rotation alike.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
	}

	/// <summary>
	/// Holds only Euler angles, unlike Unity's Quaternion, which stores x, y, z and w.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class AudioSource : Component
	{
		public bool active;
		public float volume = 1;

		/// <summary>
		/// Prints a line where Unity would play the source's clip.
		/// </summary>
		public void Play() => Console.WriteLine("[device] " + gameObject.name + " plays its sound");
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Light : Component
	{
		public float range;
	}

	public class Camera : Behaviour
	{
	}

	public class WheelCollider : Component
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
	}

	public class TextMesh : Component
	{
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => "(" + x + ", " + y + ", " + width + ", " + height + ")";
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, whereas Unity reports the device's screen size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public enum KeyCode { Escape }

	/// <summary>The host sets each frame's input; the engine clears touches and keys after the frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;

		public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>
		/// Only records the name for the host to load after the frame; Unity's LoadLevel loads the
		/// scene itself.
		/// </summary>
		public static void LoadLevel(string name) => Engine.levelToLoad = name;

		/// <summary>
		/// Prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("[device] opens " + url);
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index) => Console.WriteLine("[device] quality level " + index);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop }
}
