// Plain stand-in for the Unity engine: the members that src/ calls, and the least that a host needs to build a scene and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class SerializeField : Attribute {}
	public struct Vector2 { public float x, y; public Vector2 (float x, float y) { this.x = x; this.y = y; } public static Vector2 zero => new Vector2 (); }
	/// <summary>
	/// Only x and y here; Unity's Vector3 also has z.
	/// </summary>
	public struct Vector3 { public float x, y; public Vector3 (float x, float y) { this.x = x; this.y = y; } }
	public struct Quaternion { public static Quaternion identity => new Quaternion (); }
	public static class Mathf { public static int RoundToInt (float f) => (int)Math.Round (f); }
	public static class Time { public static float timeScale = 1, deltaTime; }
	/// <summary>
	/// Prints the address; Unity opens it.
	/// </summary>
	public static class Application { public static void OpenURL (string url) => Console.WriteLine ("Application.OpenURL " + url); }
	public class WaitForSeconds { public float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }
	/// <summary>
	/// Returns the point unchanged, where Unity maps screen to world coordinates through the
	/// camera.
	/// </summary>
	public class Camera { public static Camera main = new Camera (); public Vector3 ScreenToWorldPoint (Vector3 position) => position; }

	public static class PlayerPrefs {
		/// <summary>
		/// Held in memory only, so nothing outlives the process; Unity keeps these between
		/// sessions.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool pressed;
		public static bool GetMouseButtonDown (int button) => button == 0 && pressed;
	}

	public class Object {
		public virtual string name { get; set; }
		public static T FindObjectOfType<T> () where T : Component => Engine.Active<T> ().FirstOrDefault ();
		/// <summary>
		/// The copy gets only the name, tag and position, with no components; Unity clones the
		/// whole object.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();
		public GameObject (string name) { this.name = name; transform = new Transform { gameObject = this }; Engine.objects.Add (this); }
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// A method that no behaviour has is silently skipped; Unity's SendMessage reports an error
		/// by default.
		/// </summary>
		public void SendMessage (string method, object value) { foreach (var c in components.OfType<MonoBehaviour> ()) c.Call (method, value); }

		public void SetActive (bool value) {
			activeSelf = value;
			if (value) foreach (var c in components.OfType<MonoBehaviour> ()) c.Wake ();
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			if (activeSelf) (c as MonoBehaviour)?.Wake ();
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name => gameObject.name;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Transform : Component { public Vector3 position; }
	public class Collider2D : Component { public Vector2 size = new Vector2 (1, 1); }
	public class Rigidbody2D : Component {}
	public class Collision2D { public Collider2D collider; }
	public class Sprite : Object {}
	public class AudioSource : Component { public void Play () => Console.WriteLine ("AudioSource " + name + " plays"); }
	public struct RaycastHit2D { public Collider2D collider; public Transform transform => collider?.transform; }

	public static class Physics2D {
		/// <summary>
		/// Ignores the direction and returns the first active collider whose box holds the origin;
		/// Unity casts along the direction.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) => new RaycastHit2D { collider = Engine.Active<Collider2D> ().FirstOrDefault (c =>
			Math.Abs (origin.x - c.transform.position.x) <= c.size.x / 2 && Math.Abs (origin.y - c.transform.position.y) <= c.size.y / 2) };
	}

	public class MonoBehaviour : Component {
		bool awake, started;
		public static void print (object message) => Console.WriteLine (message);
		public void Invoke (string method, float time) => Engine.invokes.Add ((this, method, Engine.clock + time));
		public bool IsInvoking (string method) => Engine.invokes.Any (i => i.owner == this && i.method == method);
		/// <summary>
		/// Yields other than WaitForSeconds are due at once, so a coroutine started in Start or
		/// Update resumes in that same frame; Unity waits for the next.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) => Engine.Step (this, routine);
		internal void Wake () { if (!awake) { awake = true; Call ("Awake"); } }
		internal void Begin () { if (!started) { started = true; Call ("Start"); } }

		// As Unity's messages: the method that takes these arguments; false where there is none.
		internal bool Call (string method, params object[] args) {
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, args.Select (a => a.GetType ()).ToArray ());
			m?.Invoke (this, args);
			return m != null;
		}
	}

	// The host's side of the engine: the scene's objects and the frame.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		internal static float clock;
		internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();

		internal static IEnumerable<T> Active<T> () => objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<T> ()).ToList ();
		internal static void Clear () { objects.Clear (); invokes.Clear (); routines.Clear (); }

		internal static void Step (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) routines.Add ((owner, routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// Runs one frame of these seconds; true where a scene was loaded at its end.
		public static bool Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (var b in Active<MonoBehaviour> ()) b.Begin ();
			foreach (var b in Active<MonoBehaviour> ()) b.Call ("Update");
			foreach (var i in invokes.Where (i => i.due <= clock && i.owner.gameObject.activeSelf).ToList ()) {
				invokes.Remove (i);
				if (!i.owner.Call (i.method)) Console.WriteLine ("Trying to Invoke method: " + i.owner.GetType () + "." + i.method + " couldn't be called.");
			}
			foreach (var r in routines.Where (r => r.due <= clock && r.owner.gameObject.activeSelf).ToList ()) {
				routines.Remove (r);
				Step (r.owner, r.routine);
			}
			foreach (var b in Active<MonoBehaviour> ()) b.Call ("LateUpdate");
			Input.pressed = false;
			return SceneManager.Apply ();
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public string name; public int buildIndex; }

	public static class SceneManager {
		public static List<string> scenes = new List<string> ();
		public static Action<string> build;
		static int active, next = -1;
		public static Scene GetActiveScene () => new Scene { name = scenes[active], buildIndex = active };
		public static void LoadScene (string name) { if (scenes.Contains (name)) next = scenes.IndexOf (name); else Console.WriteLine ("Scene '" + name + "' couldn't be loaded"); }
		public static void LoadScene (int index) { if (index >= 0 && index < scenes.Count) next = index; else Console.WriteLine ("Scene " + index + " couldn't be loaded"); }

		internal static bool Apply () {
			if (next < 0) return false;
			active = next;
			next = -1;
			Engine.Clear ();
			build (scenes[active]);
			return true;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
	public class Image : Component { public float fillAmount = 1; public Sprite sprite; }
}
