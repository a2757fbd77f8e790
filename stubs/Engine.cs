// Stand-in for the Unity player loop: scenes, the frame, messages, coroutines, invokes, triggers, Destroy and Instantiate.
// The host registers scene builders, loads the first scene, steps frames and feeds input through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float timeSinceLevelLoad { get; internal set; }
		internal static float time;
	}

	public static class Engine {
		public static float Frame_Step = 1 / 30f;
		public static System.IO.TextWriter Out = Console.Out;
		public static readonly List<string> Errors = new List<string> ();
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		// Unity's script execution order: lower runs first; others are 0.
		public static readonly Dictionary<Type, int> Script_Order = new Dictionary<Type, int> ();
		public static string Scene_Name { get; private set; }
		public static bool Quit_Asked;

		internal static List<GameObject> Objects = new List<GameObject> ();
		internal static List<Object> Destroy_Queue = new List<Object> ();
		internal static List<Coroutine> Coroutines = new List<Coroutine> ();
		internal static List<Invoke_Call> Invokes = new List<Invoke_Call> ();
		internal static int Next_Order, Frame_Count;
		static string level_asked;
		static bool loading;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		internal class Invoke_Call { internal MonoBehaviour owner; internal string method; internal float next, rate; }

		public static void Say (string text) { Out.WriteLine (text); }

		// A template object: never started, updated or found.
		public static GameObject Prefab (string name) {
			GameObject go = new GameObject (name);
			go.prefab = true;
			return go;
		}

		public static IEnumerable<GameObject> Scene_Objects () {
			foreach (GameObject go in Objects.ToArray ()) if (go.In_Scene) yield return go;
		}

		// A fresh player: no objects, no save read yet, the clock at zero.
		public static void Reset () {
			Objects.Clear (); Destroy_Queue.Clear (); Coroutines.Clear (); Invokes.Clear (); Errors.Clear (); touching.Clear ();
			level_asked = null; Quit_Asked = false; Scene_Name = null;
			Time.time = 0; Time.timeScale = 1;
		}

		internal static void Ask_Level (string name) { level_asked = name; }

		public static void Load (string name) {
			Action build;
			if (!Scenes.TryGetValue (name, out build)) { Say ("Scene " + name + " is not built yet"); return; }
			foreach (GameObject go in Objects.ToArray ())
				if (!go.destroyed && go.transform.parent == null && !go.keep_on_load) Kill (go);
			Objects.RemoveAll (o => o.destroyed);
			Scene_Name = name;
			Time.timeSinceLevelLoad = 0;
			loading = true;
			try { build (); } finally { loading = false; }
			foreach (GameObject go in Objects.ToArray ()) if (go.transform.parent == null) Sync (go);
		}

		// Awake, OnEnable, OnDisable follow whether an object is active in the running scene.
		internal static void Sync (GameObject go) {
			if (loading) return;
			bool now = go.In_Scene && go.activeInHierarchy;
			if (now != go.live_active) {
				go.live_active = now;
				foreach (Component c in Sorted (go.components.ToArray ())) {
					MonoBehaviour m = c as MonoBehaviour;
					if (m == null || m.destroyed) continue;
					if (now && !m.awoken) { m.awoken = true; Send (m, "Awake"); }
					if (m.enabled) Send (m, now ? "OnEnable" : "OnDisable");
				}
			}
			foreach (Transform t in go.transform.children.ToArray ()) Sync (t.gameObject);
		}

		internal static void Component_Added (Component c) {
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null || loading || !c.gameObject.live_active) return;
			m.awoken = true;
			Send (m, "Awake");
			if (m.enabled) Send (m, "OnEnable");
		}

		static IEnumerable<Component> Sorted (Component[] list) {
			int Key (Component c) { int o; return Script_Order.TryGetValue (c.GetType (), out o) ? o : 0; }
			return System.Linq.Enumerable.OrderBy (list, Key);
		}

		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();
		internal static MethodInfo Method (Type type, string name, int args) {
			MethodInfo m;
			if (methods.TryGetValue ((type, name, args), out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo c in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (c.Name == name && c.GetParameters ().Length == args) { m = c; break; }
			return methods[(type, name, args)] = m;
		}

		internal static void Send (MonoBehaviour m, string message, params object[] args) {
			MethodInfo method = Method (m.GetType (), message, args.Length);
			if (method == null) return;
			try {
				object r = method.Invoke (m, args);
				if (r is IEnumerator && message == "Start") m.StartCoroutine ((IEnumerator)r);
			} catch (TargetInvocationException e) { Error (m.GetType ().Name + "." + message, e.InnerException); }
		}

		internal static void Error (string where, Exception e) {
			string text = where + ": " + e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace;
			Errors.Add (text);
			Say (text);
		}

		// One frame: Start, triggers, Update, invokes, coroutines, then Destroy and a level change.
		public static void Step () {
			Frame_Count++;
			// deltaTime here is always the fixed Frame_Step scaled by timeScale, while Unity
			// measures each frame's real duration, so a run takes the same steps however fast the
			// host is.
			Time.deltaTime = Frame_Step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Input.Next_Frame ();
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject go in Objects.ToArray ())
				if (go.live_active && !go.destroyed)
					foreach (Component c in go.components.ToArray ())
						if (c is MonoBehaviour && !c.destroyed) live.Add ((MonoBehaviour)c);
			live = System.Linq.Enumerable.ToList (System.Linq.Enumerable.OrderBy (live, m => { int o; return Script_Order.TryGetValue (m.GetType (), out o) ? o : 0; }));
			foreach (MonoBehaviour m in live)
				if (!m.started && m.enabled && m.gameObject.live_active && !m.destroyed) { m.started = true; Send (m, "Start"); }
			Triggers ();
			foreach (MonoBehaviour m in live)
				if (m.started && m.enabled && m.gameObject.live_active && !m.destroyed) Send (m, "Update");
			// a repeat faster than the frame is called as often as its time has come
			foreach (Invoke_Call i in Invokes.ToArray ())
				while (Invokes.Contains (i) && Time.time + 1e-4f >= i.next) {
					if (i.owner.destroyed) { Invokes.Remove (i); break; }
					if (i.rate > 0) i.next += i.rate; else Invokes.Remove (i);
					Send (i.owner, i.method);
				}
			foreach (Coroutine c in Coroutines.ToArray ()) {
				if (c.done || c.frame == Frame_Count || c.wait_until > Time.time + 1e-4f || (c.wait_for != null && !c.wait_for.done)) continue;
				Resume (c);
			}
			Coroutines.RemoveAll (c => c.done);
			End_Frame ();
			PlayerPrefs.Flush ();
		}

		public static void Run (float seconds) {
			for (float t = 0; t < seconds - 1e-4f; t += Frame_Step) { Step (); if (Quit_Asked) return; }
		}

		internal static void Resume (Coroutine c) {
			c.wait_until = -1;
			c.wait_for = null;
			c.frame = Frame_Count;
			if (c.owner.destroyed || !c.owner.gameObject.live_active) { c.done = true; return; }
			try {
				if (!c.routine.MoveNext ()) { c.done = true; return; }
			} catch (Exception e) { c.done = true; Error (c.owner.GetType ().Name + " coroutine", e); return; }
			object y = c.routine.Current;
			// Only WaitForSeconds and a Coroutine are waited on here; any other yielded value,
			// WaitForEndOfFrame included, just waits for the next frame, whereas Unity resumes
			// after WaitForEndOfFrame later in the same frame.
			if (y is WaitForSeconds) c.wait_until = Time.time + ((WaitForSeconds)y).seconds;
			else if (y is Coroutine) c.wait_for = (Coroutine)y;
		}

		static void End_Frame () {
			while (Destroy_Queue.Count > 0) {
				Object[] queue = Destroy_Queue.ToArray ();
				Destroy_Queue.Clear ();
				foreach (Object o in queue) {
					if (o.destroyed) continue;
					if (o is GameObject) Kill ((GameObject)o);
					else {
						Component c = (Component)o;
						if (c is MonoBehaviour && c.gameObject.live_active && ((MonoBehaviour)c).enabled) Send ((MonoBehaviour)c, "OnDisable");
						c.destroyed = true;
						c.gameObject.components.Remove (c);
					}
				}
			}
			Objects.RemoveAll (o => o.destroyed);
			if (level_asked != null) { string name = level_asked; level_asked = null; Load (name); }
		}

		static void Kill (GameObject go) {
			if (go.live_active) {
				go.active_self = false;
				Sync (go);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
			Mark_Destroyed (go);
		}
		static void Mark_Destroyed (GameObject go) {
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform t in go.transform.children) Mark_Destroyed (t.gameObject);
		}

		// OnTriggerEnter / Stay / Exit between colliders that overlap on the screen plane.
		static void Triggers () {
			List<Collider> all = new List<Collider> ();
			foreach (GameObject go in Objects)
				if (go.live_active && !go.destroyed)
					foreach (Component c in go.components) if (c is Collider && ((Collider)c).enabled) all.Add ((Collider)c);
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && all[i].Overlaps (all[j])) now.Add ((all[i], all[j]));
			foreach ((Collider, Collider) p in now) Contact (p, touching.Contains (p) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach ((Collider, Collider) p in touching) if (!now.Contains (p) && !p.Item1.destroyed && !p.Item2.destroyed) Contact (p, "OnTriggerExit");
			touching = now;
		}
		static void Contact ((Collider, Collider) p, string message) {
			Tell (p.Item1, p.Item2, message);
			Tell (p.Item2, p.Item1, message);
		}
		static void Tell (Collider to, Collider other, string message) {
			if (to.destroyed || !to.gameObject.live_active) return;
			foreach (Component c in to.gameObject.components.ToArray ())
				if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && !c.destroyed) Send ((MonoBehaviour)c, message, other);
		}

		public static void Quit () {
			foreach (GameObject go in Objects.ToArray ())
				if (go.live_active)
					foreach (Component c in go.components.ToArray ())
						if (c is MonoBehaviour) Send ((MonoBehaviour)c, "OnApplicationQuit");
			PlayerPrefs.Flush ();
		}

		// Instantiate: copies the hierarchy with its components' fields; references inside it point at the copies.
		internal static Object Clone (Object original, Action<Transform> place) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> (ReferenceEqualityComparer.Instance);
			bool was = loading;
			loading = true;
			GameObject copy = Copy_Tree (source, map);
			loading = was;
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component) Copy_Fields (p.Key, p.Value, map);
			copy.name = source.name + "(Clone)";
			if (place != null) place (copy.transform);
			Sync (copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject Copy_Tree (GameObject source, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.active_self = source.active_self;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components) {
				if (c is Transform || c.destroyed) continue;
				map[c] = copy.Attach ((Component)Activator.CreateInstance (c.GetType (), true));
			}
			foreach (Transform t in source.transform.children) Copy_Tree (t.gameObject, map).transform.SetParent (copy.transform);
			return copy;
		}

		static void Copy_Fields (Object from, Object to, Dictionary<Object, Object> map) {
			for (Type t = from.GetType (); t != typeof (Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					bool engine = t.Assembly == typeof (Object).Assembly;
					// Non-public fields of game scripts are skipped, so a private field marked
					// SerializeField keeps its default in the clone, while Unity's Instantiate
					// copies it.
					if (!f.IsPublic && !engine || f.IsInitOnly || f.Name == "game_object" || f.Name == "children" || f.Name == "parent_t" || f.Name == "awoken" || f.Name == "started") continue;
					object v = f.GetValue (from), c;
					if (Copy_Value (v, map, out c)) f.SetValue (to, c);
				}
		}

		// Unity copies what it serializes: plain values, object references, their arrays and lists, events.
		static bool Copy_Value (object v, Dictionary<Object, Object> map, out object copy) {
			copy = v;
			if (v == null || v is string || v.GetType ().IsValueType) return true;
			if (v is Object) { Object m; if (map.TryGetValue ((Object)v, out m)) copy = m; return true; }
			if (v is Events.UnityEventBase) { copy = ((Events.UnityEventBase)v).Copy (o => { Object m; return o != null && map.TryGetValue (o, out m) ? m : o; }); return true; }
			if (v is Array) {
				Array a = (Array)((Array)v).Clone ();
				for (int i = 0; i < a.Length; i++) { object e; Copy_Value (a.GetValue (i), map, out e); a.SetValue (e, i); }
				copy = a;
				return true;
			}
			if (v is IList && v.GetType ().IsGenericType && v.GetType ().GetGenericTypeDefinition () == typeof (List<>)) {
				IList l = (IList)Activator.CreateInstance (v.GetType ());
				foreach (object x in (IList)v) { object e; Copy_Value (x, map, out e); l.Add (e); }
				copy = l;
				return true;
			}
			// Any other reference, such as an instance of a Serializable class, is left as the new
			// component's field initializer made it, where Unity copies it by value.
			return false;
		}
	}
}
