// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string object_name;
		internal bool destroyed;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		static bool Dead (Object o) { return (object)o == null || o.destroyed; }
		public static bool operator == (Object a, Object b) {
			if (Dead (a) || Dead (b)) return Dead (a) && Dead (b);
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return this == o as Object; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		public static Object Instantiate (Object original) { return Engine.Clone (original, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Engine.Clone (original, t => { t.position = position; t.rotation = rotation; });
		}
		public static void Destroy (Object obj) { if (obj != null) Engine.Destroy_Queue.Add (obj); }
		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.transform.root.gameObject.keep_on_load = true;
		}
	}

	public class HideInInspector : Attribute { }

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool active_self = true, live_active, keep_on_load, prefab;
		internal int order;
		/// <summary>
		/// Any string can be assigned here, whereas Unity throws when the tag is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";

		// A new object joins the running scene, as in Unity; Engine.Prefab takes it out.
		public GameObject (string name) {
			this.name = name;
			order = Engine.Next_Order++;
			// Every object here starts with a RectTransform, where a new Unity GameObject gets a
			// plain Transform; transform relies on it staying at index 0.
			Attach (new RectTransform ());
			Engine.Objects.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active_self; } }
		public bool activeInHierarchy {
			get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal bool In_Scene { get { return !destroyed && !transform.root.gameObject.prefab; } }

		/// <summary>
		/// This is a plain string comparison, so a tag that is not defined gives false, whereas
		/// Unity reports an error for it.
		/// </summary>
		public bool CompareTag (string t) { return tag == t; }

		public void SetActive (bool value) {
			active_self = value;
			Engine.Sync (this);
		}

		internal Component Attach (Component c) {
			c.game_object = this;
			components.Add (c);
			return c;
		}
		public T AddComponent<T> () where T : Component, new () {
			T c = (T)Attach (new T ());
			Engine.Component_Added (c);
			return c;
		}
		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)(object)c;
			return default (T);
		}

		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.Objects)
				if (go.name == name && go.In_Scene && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object {
		internal GameObject game_object;
		public GameObject gameObject { get { return game_object; } }
		public Transform transform { get { return game_object.transform; } }
		public override string name { get { return game_object.name; } set { game_object.name = value; } }
		public T GetComponent<T> () { return game_object.GetComponent<T> (); }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
	}

	public class Behaviour : Component {
		bool is_enabled = true;
		public bool enabled {
			get { return is_enabled; }
			set {
				if (is_enabled == value) return;
				is_enabled = value;
				MonoBehaviour m = this as MonoBehaviour;
				if (m != null && game_object.live_active) Engine.Send (m, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class Coroutine {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float wait_until = -1;
		internal Coroutine wait_for;
		internal bool done;
		internal int frame;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			if (!game_object.live_active) {
				Engine.Say ("Coroutine couldn't be started because " + name + " is inactive");
				return null;
			}
			Coroutine c = new Coroutine { routine = routine, owner = this };
			Engine.Coroutines.Add (c);
			Engine.Resume (c);
			return c;
		}
		public Coroutine StartCoroutine (string methodName) {
			return StartCoroutine ((IEnumerator)Engine.Method (GetType (), methodName, 0).Invoke (this, null));
		}
		public void StopCoroutine (Coroutine routine) { if (routine != null) routine.done = true; }

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Invokes.Add (new Engine.Invoke_Call { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
		public void CancelInvoke () { Engine.Invokes.RemoveAll (i => i.owner == (object)this); }
		public void CancelInvoke (string methodName) { Engine.Invokes.RemoveAll (i => i.owner == (object)this && i.method == methodName); }
	}

	public class Transform : Component {
		internal Transform parent_t;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parent_t; } set { SetParent (value); } }
		public Transform root { get { return parent_t == null ? this : parent_t.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		public Transform FindChild (string name) {
			Transform t = this;
			foreach (string part in name.Split ('/')) {
				t = t.children.Find (c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		Vector3 lossy_scale { get { return parent_t == null ? localScale : Vector3.Scale (parent_t.lossy_scale, localScale); } }

		public Vector3 position {
			get { return parent_t == null ? localPosition : parent_t.position + parent_t.rotation * Vector3.Scale (parent_t.lossy_scale, localPosition); }
			set {
				if (parent_t == null) { localPosition = value; return; }
				Vector3 s = parent_t.lossy_scale, p = Quaternion.Inverse (parent_t.rotation) * (value - parent_t.position);
				localPosition = new Vector3 (s.x == 0 ? 0 : p.x / s.x, s.y == 0 ? 0 : p.y / s.y, s.z == 0 ? 0 : p.z / s.z);
			}
		}
		public Quaternion rotation {
			get { return parent_t == null ? localRotation : parent_t.rotation * localRotation; }
			set { localRotation = parent_t == null ? value : Quaternion.Inverse (parent_t.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }

		public void Translate (Vector3 translation) { position = position + rotation * translation; }

		// Keeps the world position, as Unity's SetParent does.
		public void SetParent (Transform p) {
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parent_t != null) parent_t.children.Remove (this);
			parent_t = p;
			if (p != null) p.children.Add (this);
			position = pos;
			rotation = rot;
			Engine.Sync (game_object);
		}
	}

	// Its size, set by the scene; the position is its centre.
	public class RectTransform : Transform { public Vector2 sizeDelta; }
}
