// Stand-in for the Unity engine, which is not rebuilt: only the members that src/, the example and the
// tests call, with Engine, the host's frame loop, running the scripts as Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static Action<int> BuildScene;
		static List<GameObject> objects = new List<GameObject> ();
		static List<(IEnumerator routine, float at, int frame)> waits = new List<(IEnumerator, float, int)> ();
		static int frame, load = -1;

		public static void Reset () {
			objects.Clear ();
			waits.Clear ();
			frame = 0;
			load = -1;
			BuildScene = null;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			PlayerPrefs.values.Clear ();
			AudioListener.pause = false;
			Application.loadedLevel = 0;
		}

		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			frame++;
			foreach (var script in Live ().Where (s => !s.awake))
				Enable (script);
			foreach (var script in Live ().Where (s => !s.started)) {
				script.started = true;
				script.Send ("Start");
			}
			foreach (var script in Live ().Where (s => s.started))
				script.Send ("Update");
			foreach (var wait in waits.ToArray ())
				if (wait.at >= 0 ? Time.time >= wait.at : frame > wait.frame) {
					waits.Remove (wait);
					Resume (wait.routine);
				}
			// Unlike a Unity scene change, the old objects are dropped without OnDisable or
			// OnDestroy.
			if (load >= 0) {
				objects.Clear ();
				waits.Clear ();
				int level = load;
				load = -1;
				BuildScene?.Invoke (level);
			}
		}

		static MonoBehaviour[] Live () {
			return objects.ToArray ().Where (o => o.activeSelf).SelectMany (o => o.Scripts ()).ToArray ();
		}

		internal static void Add (GameObject gameObject) { objects.Add (gameObject); }
		internal static void Load (int level) { load = level; }

		internal static void Enable (MonoBehaviour script) {
			if (!script.awake) {
				script.awake = true;
				script.Send ("Awake");
			}
			script.Send ("OnEnable");
		}

		/// <summary>
		/// Waiting coroutines keep running when their object is deactivated, whereas Unity stops
		/// them.
		/// </summary>
		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext ())
				waits.Add ((routine, routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : -1, frame));
		}
	}

	public class Object {
		public string name;
		/// <summary>
		/// The copy keeps the original's name, whereas Unity appends (Clone) to it.
		/// </summary>
		public static Object Instantiate (Object original) { return (Object) original.MemberwiseClone (); }
	}

	public class GameObject : Object {
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Add (this);
		}

		/// <summary>
		/// Unity runs Awake and OnEnable inside AddComponent on an active object; here they wait
		/// for the next Step.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		internal MonoBehaviour[] Scripts () { return components.OfType<MonoBehaviour> ().ToArray (); }

		public void SetActive (bool value) {
			if (value == activeSelf)
				return;
			activeSelf = value;
			foreach (var script in Scripts ())
				if (value)
					Engine.Enable (script);
				else if (script.awake)
					script.Send ("OnDisable");
		}

		public void SendMessage (string methodName, object value) {
			foreach (var script in Scripts ())
				script.Send (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		internal void Send (string methodName, object value = null) {
			var method = GetType ().GetMethod (methodName, Any);
			method?.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		}

		List<string> invoking = new List<string> ();

		public void Invoke (string methodName, float time) {
			invoking.Add (methodName);
			StartCoroutine (Later (methodName, time));
		}

		public bool IsInvoking (string methodName) { return invoking.Contains (methodName); }

		IEnumerator Later (string methodName, float time) {
			yield return new WaitForSeconds (time);
			invoking.Remove (methodName);
			Send (methodName);
		}

		public void StartCoroutine (IEnumerator routine) { Engine.Resume (routine); }

		public void StartCoroutine (string methodName) {
			var method = GetType ().GetMethod (methodName, Any);
			if (method == null)
				Debug.Log ("Error: coroutine '" + methodName + "' couldn't be started: " + GetType ().Name + " has no such method");
			else
				StartCoroutine ((IEnumerator) method.Invoke (this, null));
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public Transform parent { get; private set; }
		List<Transform> children = new List<Transform> ();
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		/// <summary>
		/// Angles are added as they are, so they can go negative or past 360, whereas Unity keeps
		/// eulerAngles within 0 to 360.
		/// </summary>
		public void Rotate (Vector3 eulers) { eulerAngles += eulers; }

		public void SetParent (Transform value) {
			parent?.children.Remove (this);
			parent = value;
			value?.children.Add (this);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) { var d = a - b; return (float) Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Material : Object {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class MeshRenderer : Component { public Material sharedMaterial; }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }
	public class AudioClip : Object { public float length; }
	public static class AudioListener { public static bool pause; }

	public class Animation : Component {
		string playing;
		/// <summary>
		/// Any name plays here, and CrossFade switches at once, ignoring fadeLength; Unity does not
		/// play an unknown clip and fades over time.
		/// </summary>
		public void Play (string animation) { playing = animation; }
		public void Stop () { playing = null; }
		public void CrossFade (string animation, float fadeLength = 0.3f) { playing = animation; }
		public bool IsPlaying (string animation) { return playing == animation; }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only, unlike Unity, which keeps them on disk between runs.
		/// </summary>
		internal static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key) { return values.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { values [key] = value; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Engine.Load (index);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Resources {
		static Dictionary<string, Object> loaded = new Dictionary<string, Object> ();

		/// <summary>
		/// Gives a new default object of the requested type for any name that has a file under
		/// Resources, not the asset's content.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance) {
			if (!loaded.ContainsKey (path)) {
				if (Directory.GetFiles (Path.Combine (AppContext.BaseDirectory, "Resources"), path + ".*").Length == 0)
					return null;
				loaded [path] = (Object) Activator.CreateInstance (systemTypeInstance);
				loaded [path].name = path;
			}
			return loaded [path];
		}
	}
}
