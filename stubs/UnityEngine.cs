// Stand-in for the Unity engine's UnityEngine API: only the members the game's scripts call, plus
// the few hooks that example/ uses to play the engine's part (the scene list, Deliver, the Clock).
// It renders, plays and loads nothing; it keeps the objects' state and logs what the engine would do.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static implicit operator bool (Object o) {
			return o != null;
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// Every object of the loaded scene; the host clears it when it loads another.
		/// </summary>
		public static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find (string name) {
			return scene.Find(delegate (GameObject o) { return o.name == name; });
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			T[] found = GetComponents<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public T[] GetComponents<T> () where T : Component {
			List<T> found = new List<T>();
			foreach (Component c in components) {
				if (c is T) found.Add((T)c);
			}
			return found.ToArray();
		}

		public bool activeSelf {
			get { return active; }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public void SendMessage (string methodName) {
			SendMessage(methodName, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, SendMessageOptions options) {
			if (Deliver(methodName)) return;
			if (options == SendMessageOptions.RequireReceiver) {
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
			} else {
				Debug.Log(name + " has no receiver for " + methodName);
			}
		}

		/// <summary>
		/// Calls the parameterless method of that name, private ones too, on each script of the
		/// object; says whether any had it. The host calls Start and Update through it.
		/// </summary>
		public bool Deliver (string methodName) {
			bool received = false;
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) {
				MethodInfo method = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke(b, null);
					received = true;
				}
			}
			return received;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			MonoBehaviour self = this;
			Clock.Schedule(time, repeatRate, this, methodName, delegate { self.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(self, null); });
		}

		public void CancelInvoke (string methodName) {
			Clock.Cancel(this, methodName);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform = value;
				value.children.Add(this);
			}
		}

		public Transform FindChild (string name) {
			return children.Find(delegate (Transform t) { return t.gameObject.name == name; });
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class Camera : Behaviour {
	}

	public class AudioClip : Object {
		public float length;

		/// <summary>
		/// A blank placeholder: a name and a length, no sound.
		/// </summary>
		public AudioClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;

		public void Play () {
			Debug.Log(gameObject.name + " plays " + clip.name + (loop ? " (loop)" : ""));
		}

		public void Stop () {
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input {
		/// <summary>
		/// The key the host says is held during the current frame.
		/// </summary>
		public static KeyCode held;

		public static bool GetKey (KeyCode key) {
			return key == held;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}

		public static void LogError (object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	/// <summary>
	/// Saved values, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt (string key, int defaultValue) {
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static float GetFloat (string key, float defaultValue) {
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetFloat (string key, float value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear();
		}
	}

	/// <summary>
	/// Records what the scripts ask of the application, for the host to act on.
	/// </summary>
	public static class Application {
		public static string levelToLoad;
		public static bool quit;
		public static string openedURL;

		public static void LoadLevel (string name) {
			Debug.Log("Application.LoadLevel " + name);
			levelToLoad = name;
		}

		public static void Quit () {
			Debug.Log("Application.Quit");
			quit = true;
		}

		public static void OpenURL (string url) {
			Debug.Log("Application.OpenURL " + url);
			openedURL = url;
		}
	}

	/// <summary>
	/// The stand-in's clock: the host advances it, and what falls due runs in time order
	/// (invokes, repeats, tween callbacks).
	/// </summary>
	public static class Clock {
		class Timer {
			public double due, rate;
			public long order;
			public object owner;
			public string name;
			public Action run;
		}

		static List<Timer> timers = new List<Timer>();
		static double now;
		static long count;

		public static void Schedule (double delay, double rate, object owner, string name, Action run) {
			Timer t = new Timer();
			t.due = now + delay;
			t.rate = rate;
			t.order = count++;
			t.owner = owner;
			t.name = name;
			t.run = run;
			timers.Add(t);
		}

		public static void Cancel (object owner, string name) {
			timers.RemoveAll(delegate (Timer t) { return t.owner == owner && t.name == name; });
		}

		public static void Clear () {
			timers.Clear();
		}

		public static void Advance (float seconds) {
			double end = now + seconds;
			while (true) {
				Timer next = null;
				foreach (Timer t in timers) {
					if (t.due <= end && (next == null || t.due < next.due || (t.due == next.due && t.order < next.order))) next = t;
				}
				if (next == null) break;
				now = next.due;
				if (next.rate > 0) {
					next.due += next.rate;
				} else {
					timers.Remove(next);
				}
				next.run();
			}
			now = end;
		}
	}
}
