// A plain stand-in for the Unity engine: only what the scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal static List<(Object owner, string method, float at, float every)> timers = new List<(Object, string, float, float)> ();

		/// <summary>
		/// Unlike Unity, which names the copy with a "(Clone)" suffix and sets its rotation, this
		/// stub keeps the original name and ignores rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).copy ();
			copy.transform.position = position;
			return copy;
		}
		public static void Destroy (Object obj, float t = 0) => timers.Add ((obj, null, Time.time + t, 0));
		public static T[] FindObjectsOfType<T> () => GameObject.all.Where (g => g.activeSelf).SelectMany (g => g.components).OfType<T> ().ToArray ();
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = add (new Transform ());
			all.Add (this);
		}
		internal IEnumerable<GameObject> children => all.Where (g => g.transform.parent == transform).ToList ();
		/// <summary>
		/// Only this object's flag and behaviours change here; in Unity, deactivating a parent also
		/// deactivates its children.
		/// </summary>
		public void SetActive (bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ()) b.call (value ? "OnEnable" : "OnDisable");
		}
		public T AddComponent<T> () where T : Component, new() => add (new T ());
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		T add<T> (T c) where T : Component {
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b) {
				b.call ("Awake");
				if (activeSelf) b.call ("OnEnable");
			}
			return c;
		}
		internal GameObject copy () {
			GameObject copy = new GameObject (name);
			foreach (Component c in components.Skip (1)) copy.add (c.clone ());
			foreach (GameObject child in children) child.copy ().transform.parent = copy.transform;
			return copy;
		}
		internal void kill () {
			if (!all.Remove (this)) return;
			timers.RemoveAll (t => t.owner == this || components.Contains (t.owner));
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ()) {
				if (activeSelf) b.call ("OnDisable");
				b.call ("OnDestroy");
			}
			foreach (GameObject child in children) child.kill ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		internal Component clone () => (Component)MemberwiseClone ();
	}

	public class Transform : Component {
		/// <summary>
		/// These are independent fields in this stub, while in Unity position, rotation and
		/// eulerAngles stay in step and follow the parent.
		/// </summary>
		public Vector3 position, eulerAngles;
		public Quaternion rotation;
		public Transform parent;
		public Transform Find (string name) => gameObject.children.FirstOrDefault (g => g.name == name)?.transform;
	}

	public class MonoBehaviour : Component {
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		internal object call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		public void InvokeRepeating (string method, float time, float repeatRate) => timers.Add ((this, method, Time.time + time, repeatRate));
		public void CancelInvoke (string method) => timers.RemoveAll (t => t.owner == this && t.method == method);
		// Runs the named coroutine through at once: what it yields is not waited for.
		public void StartCoroutine (string method) {
			IEnumerator routine = (IEnumerator)call (method);
			while (routine.MoveNext ()) ;
		}

		// A frame: Start once, Update, then the Invokes and Destroys that fell due.
		public static void step (float seconds) {
			Time.time += seconds;
			foreach (MonoBehaviour b in FindObjectsOfType<MonoBehaviour> ()) {
				if (started.Add (b)) b.call ("Start");
				b.call ("Update");
			}
			foreach (var t in timers.Where (t => t.at <= Time.time).ToList ()) {
				if (!timers.Remove (t)) continue;
				if (t.owner is GameObject g) g.kill ();
				else {
					timers.Add ((t.owner, t.method, t.at + t.every, t.every));
					((MonoBehaviour)t.owner).call (t.method);
				}
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion { public static Quaternion identity; }
	public static class Time { public static float time; }

	public static class Debug { public static void Log (object message) => System.Console.WriteLine (message); }

	public static class Application {
		public static string loadedLevelName;
		/// <summary>
		/// Destroys every object and builds nothing new, where Unity loads the named scene's
		/// objects.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			foreach (GameObject g in GameObject.all.ToList ()) g.kill ();
		}
	}

	public static class Resources {
		public static Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		public static Object Load (string path) => assets.GetValueOrDefault (path);
	}

	public class Sprite : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () => isPlaying = true;
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
