// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI's Image), which is not on these
// machines: only the members that the scripts in src/ call, plus Engine, which the example host
// uses to play frames. No rendering, physics or sound: state is kept and printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift, Escape }
	public enum TouchPhase { Began, Moved, Ended }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	/// <summary>A screen rectangle; the host gives one to each clickable collider.</summary>
	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public struct Touch { public TouchPhase phase; public Vector2 position; }
	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Transform transform; }
	public class Collision { public GameObject gameObject; }
	public class Material { public string name; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

	public class GameObject
	{
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		/// <summary>As in Unity, a new object belongs to the loaded scene.</summary>
		public GameObject(string name) { this.name = name; Engine.scene.Add(this); transform = AddComponent<Transform>(); }

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Camera camera => GetComponent<Camera>();
		public Animation animation => GetComponent<Animation>();
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		/// <summary>
		/// Searches every object in the scene by name, active or not; Unity's GameObject.Find
		/// returns only active objects.
		/// </summary>
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);

		/// <summary>Calls the method, public or not, that takes this many arguments on each script here.</summary>
		public void SendMessage(string method, params object[] args)
		{
			// Passes any number of arguments, matched by name and parameter count, and skips a
			// missing receiver silently. Unity's SendMessage passes at most one value and by
			// default logs an error when nothing receives it.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(method, args);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public Camera camera => GetComponent<Camera>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public AudioSource audio => GetComponent<AudioSource>();
	}

	public class Transform : Component { public Transform parent; }
	public class Behaviour : Component { public bool enabled = true; }
	public class GUITexture : Behaviour { }
	public class GUIText : Component { public int fontSize; }
	public class Light : Component { public float intensity; }
	public class Collider : Component { public Rect rect; }
	public class CharacterController : Collider { }
	public class Animation : Component { public bool isPlaying; public void Play() { isPlaying = true; } }

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Component
	{
		public readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { values[name] = value; }
		public void SetFloat(string name, float value) { values[name] = value; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Ignores whether the camera is enabled; Unity's Camera.main takes the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main => Engine.scene.FirstOrDefault(g => g.tag == "MainCamera")?.camera;
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public static void print(object message) { Debug.Log(message); }
		public void Invoke(string method, float time) { Engine.Later(this, time, () => Call(method)); }
		public void StartCoroutine(IEnumerator routine) { Engine.Step(this, routine); }

		internal void Call(string method, params object[] args)
		{
			var m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			m?.Invoke(this, args);
		}
	}

	public static class Physics
	{
		/// <summary>Hits the first active object whose collider's screen rectangle holds the ray's point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			// Has no physics: the ray's origin is treated as a screen point and tested against
			// each collider's rect in scene order, unlike Unity's 3D cast.
			var g = Engine.scene.FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<Collider>() is Collider c && c.rect.Contains(ray.origin));
			hit = new RaycastHit { transform = g?.transform };
			return g != null;
		}
	}

	/// <summary>What the host sets: held keys, mouse button 0 (held, and down this frame) and its position, this frame's touches, the axes.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool mouse, mouseDown;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetMouseButton(int button) => button == 0 && mouse;
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
	}

	public static class Time { public static float timeScale = 1, deltaTime; }
	public static class Screen { public static int width = 800; }
	public static class RenderSettings { public static Material skybox; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	/// <summary>Level requests and Quit are printed and left for the host in level and quit.</summary>
	public static class Application
	{
		public static object level;
		public static bool quit;
		public static void LoadLevel(int index) { Console.WriteLine("LoadLevel " + index); level = index; }
		public static void LoadLevelAsync(string name) { Console.WriteLine("LoadLevelAsync " + name); level = name; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Quit"); quit = true; }
	}

	/// <summary>The stand-in's own frame loop: the loaded scene, and Invokes and coroutines on scaled time.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(MonoBehaviour b, double due, Action run)> timers = new List<(MonoBehaviour, double, Action)>();
		static double clock;

		public static void Clear() { scene.Clear(); timers.Clear(); }

		internal static void Later(MonoBehaviour b, double seconds, Action run) { timers.Add((b, clock + seconds, run)); }

		internal static void Step(MonoBehaviour b, IEnumerator routine)
		{
			// A yield of null is due at once, so a coroutine started in Start or Update resumes in
			// that same frame's timer pass; Unity resumes it on the next frame.
			if (routine.MoveNext()) Later(b, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step(b, routine));
		}

		/// <summary>One frame of dt seconds: Start, FixedUpdate, OnMouseDown, Update, then due timers.</summary>
		public static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			clock += Time.deltaTime;
			var live = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			void Each(string method) { foreach (var b in live) if (b.gameObject.activeInHierarchy) b.Call(method); }
			foreach (var b in live.Where(b => !b.started)) { b.started = true; b.Call("Start"); }
			// Runs once per frame while time runs, not on Unity's fixed timestep, which can call
			// FixedUpdate zero or several times in a frame.
			if (Time.timeScale > 0) Each("FixedUpdate");
			if (Input.mouseDown && Physics.Raycast(new Ray { origin = Input.mousePosition }, out var hit))
				hit.transform.gameObject.SendMessage("OnMouseDown");
			Each("Update");
			foreach (var t in timers.ToList())
				if (t.due <= clock + 1e-4 && t.b.gameObject.activeInHierarchy) { timers.Remove(t); t.run(); }
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public float fillAmount; }
}
