// Stand-in for the Unity engine's loop and services, driven by the host (example/) one frame at a
// time: Awake once what was built is complete, Start, physics, Update, Invoke and coroutines,
// animation, LateUpdate, then OnDestroy and scene loads at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static string pendingLevel;
		static int building;
		static List<Routine> routines = new List<Routine>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
		}

		// Removes every object, kept ones too, as a fresh start of the game does.
		public static void Reset() {
			foreach (GameObject o in objects.ToArray()) Remove(o);
			routines.Clear();
			touching.Clear();
			pendingLevel = null;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			Input.horizontal = Input.vertical = 0;
		}

		// One frame of the given length, in unscaled seconds.
		public static void Frame(float seconds) {
			Run(() => {
				Time.deltaTime = seconds * Time.timeScale;
				foreach (Component c in Live()) if (!c.started && c.awoken) { c.started = true; Send(c, "Start", null); }
				Physics(Time.deltaTime);
				Broadcast("Update");
				foreach (Routine r in routines.ToArray()) if ((r.wait -= Time.deltaTime) <= 0) Step(r);
				Broadcast("LateUpdate");
			});
		}

		// Runs what the host does within a frame (a tap, a load), then ends the frame.
		public static void Run(Action action) {
			action();
			foreach (GameObject o in objects.ToArray()) if (o.doomed) Remove(o);
			if (pendingLevel != null) {
				foreach (GameObject o in objects.ToArray()) if (!o.transform.root.gameObject.kept) Remove(o);
				Application.loadedLevelName = pendingLevel;
				pendingLevel = null;
				Build(() => { scenes[Application.loadedLevelName](); return null; });
			}
		}

		// Builds a scene or prefab, then wakes what it made.
		public static GameObject Build(Func<GameObject> build) {
			building++;
			GameObject made;
			try { made = build(); } finally { building--; }
			Wake();
			return made;
		}

		internal static GameObject Instantiate(GameObject original) {
			return Build(() => { GameObject copy = original.prefab(); copy.name = original.name + "(Clone)"; return copy; });
		}

		internal static void Wake() {
			if (building > 0) return;
			foreach (GameObject o in objects.ToArray()) if (o.activeInHierarchy && !o.removed)
				foreach (Component c in o.components.ToArray()) if (!c.awoken) { c.awoken = true; Send(c, "Awake", null); }
		}

		internal static void Destroy(Transform t) {
			t.gameObject.doomed = true;
			foreach (Transform child in t.children) Destroy(child);
		}

		static void Remove(GameObject o) {
			if (o.removed) return;
			foreach (Component c in o.components) if (c.awoken) Send(c, "OnDestroy", null);
			o.removed = true;
			objects.Remove(o);
			if (o.transform.parent != null && !o.transform.parent.gameObject.removed) o.transform.parent.children.Remove(o.transform);
		}

		static List<Component> Live() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(c => !(c is Behaviour) || ((Behaviour)c).enabled).ToList();
		}

		static void Broadcast(string method) {
			foreach (Component c in Live()) if (c.started && c.alive) Send(c, method, null);
		}

		static Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		// Calls a script's message by name, as Unity does; an exception is logged and play goes on.
		internal static void Send(Component c, string method, object value) {
			Tuple<Type, string> key = Tuple.Create(c.GetType(), method);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = c.GetType(); m == null && t != null; t = t.BaseType) m = t.GetMethod(method, flags | BindingFlags.DeclaredOnly);
				methods[key] = m;
			}
			if (m == null) return;
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r) {
			if (!r.owner.alive || !r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds w = r.steps.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
		}

		// Moves the rigidbodies, then tells touching colliders: OnCollisionEnter on the first
		// frame, OnCollisionStay on the next ones.
		static void Physics(float dt) {
			if (dt <= 0) return;
			List<Component> live = Live();
			List<Collider> colliders = live.OfType<Collider>().ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			foreach (Rigidbody body in live.OfType<Rigidbody>()) {
				body.Step(dt);
				Collider a = body.GetComponent<Collider>();
				if (a == null) continue;
				foreach (Collider b in colliders) {
					if (b.gameObject == a.gameObject || !a.Touches(b)) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					string message = touching.Contains(pair) ? "OnCollisionStay" : "OnCollisionEnter";
					a.gameObject.SendMessage(message, new Collision(b));
					b.gameObject.SendMessage(message, new Collision(a));
				}
			}
			touching = now;
		}
	}

	// Marks a static method of the game that builds the prefab Resources.Load finds under a path.
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class PrefabAttribute : Attribute {
		public string path;
		public PrefabAttribute(string path) { this.path = path; }
	}

	public static class Resources {
		static Dictionary<string, MethodInfo> prefabs;

		// The prefab shipped under this path; a path with none gives a blank object named after it.
		public static Object Load(string path) {
			if (prefabs == null) {
				prefabs = new Dictionary<string, MethodInfo>();
				foreach (Type t in typeof(Resources).Assembly.GetTypes())
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public))
						foreach (PrefabAttribute p in m.GetCustomAttributes<PrefabAttribute>()) prefabs[p.path] = m;
			}
			MethodInfo build;
			prefabs.TryGetValue(path, out build);
			return new GameObject(path.Substring(path.LastIndexOf('/') + 1), () => build == null ? new GameObject() : (GameObject)build.Invoke(null, null));
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application {
		public static string loadedLevelName = "";
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public enum KeyCode { None, Space, LeftControl }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// Set by the host: the keys held, the stick and this frame's touches.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static float horizontal, vertical;
		public static int touchCount { get { return touches.Length; } }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static float GetAxis(string axis) { return axis == "Horizontal" ? horizontal : axis == "Vertical" ? vertical : 0; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
