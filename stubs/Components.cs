// Stand-in for the Unity engine's built-in components, assets, input, screen, save and application calls.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine {

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Font : Object { }

	public class AudioSource : Behaviour {
		/// <summary>
		/// Plays nothing here; Unity's PlayOneShot plays the clip once on this source.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { }
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { bool b; return bools.TryGetValue (name, out b) && b; }
	}

	public class CanvasGroup : Behaviour { public float alpha = 1; }

	public class Renderer : Component { }
	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
		public Sprite sprite;
	}
	public class LineRenderer : Renderer {
		public Vector3[] Positions = new Vector3[2];
		public void SetPosition (int index, Vector3 position) {
			if (index >= Positions.Length) Array.Resize (ref Positions, index + 1);
			Positions[index] = position;
		}
	}

	// Overlap is a circle on the screen plane around the object.
	public class Collider : Component {
		public bool enabled = true;
		public float radius = 0.5f;
		internal bool Overlaps (Collider other) {
			Vector3 d = transform.position - other.transform.position;
			float r = radius * Size (this) + other.radius * Size (other);
			return d.x * d.x + d.y * d.y < r * r;
		}
		static float Size (Collider c) {
			float s = 1;
			for (Transform t = c.transform; t != null; t = t.parent) s *= Math.Max (Math.Abs (t.localScale.x), Math.Abs (t.localScale.y));
			return s;
		}
	}
	public class CapsuleCollider : Collider { }

	// Orthographic: the view spans orthographicSize up and down, and the screen's aspect across.
	public class Camera : Behaviour {
		public float orthographicSize = 3.6f;
		public static Camera main {
			get {
				foreach (GameObject go in Engine.Scene_Objects ())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera> () != null) return go.GetComponent<Camera> ();
				return null;
			}
		}
		public Vector3 WorldToViewportPoint (Vector3 p) {
			Vector3 c = transform.position;
			float h = orthographicSize * 2, w = h * Screen.width / Screen.height;
			return new Vector3 ((p.x - c.x) / w + 0.5f, (p.y - c.y) / h + 0.5f, p.z - c.z);
		}
		public Vector3 ViewportToScreenPoint (Vector3 p) { return new Vector3 (p.x * Screen.width, p.y * Screen.height, p.z); }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended }
	public enum SystemLanguage { English, Korean }

	public struct Touch {
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public static class Input {
		// Fed by the host: a held touch (null when none; moving while dragged), a key pressed for one frame. A phone has no axis to hold.
		public static Vector2? Held;
		static Vector2? held_before;
		static Touch touch;
		static HashSet<KeyCode> pressed = new HashSet<KeyCode> (), down = new HashSet<KeyCode> ();

		public static void Press (KeyCode key) { pressed.Add (key); }
		internal static void Next_Frame () {
			down = pressed;
			pressed = new HashSet<KeyCode> ();
			if (Held != null) touch = new Touch { position = Held.Value, phase = held_before == null ? TouchPhase.Began : Held.Equals (held_before) ? TouchPhase.Stationary : TouchPhase.Moved };
			else if (held_before != null) touch.phase = TouchPhase.Ended;
			touchCount = Held != null || held_before != null ? 1 : 0;
			held_before = Held;
		}

		public static int touchCount { get; private set; }
		/// <summary>
		/// The index is ignored here and the single tracked touch is returned; Unity returns the
		/// touch at that index.
		/// </summary>
		public static Touch GetTouch (int index) { return touch; }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		/// <summary>
		/// Always 0 here, whatever the axis name; Unity reads the named axis from its input
		/// settings.
		/// </summary>
		public static float GetAxis (string axisName) { return 0; }
	}

	// Kept in a JSON file, as a phone keeps the game's save.
	public static class PlayerPrefs {
		static string path = "playerprefs.json";
		static Dictionary<string, object> values;
		static bool dirty;

		public static string Path { get { return path; } set { path = value; values = null; } }

		static Dictionary<string, object> Values {
			get {
				if (values != null) return values;
				values = new Dictionary<string, object> ();
				if (System.IO.File.Exists (path))
					foreach (KeyValuePair<string, JsonElement> p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (System.IO.File.ReadAllText (path)))
						values[p.Key] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString ()
							: p.Value.TryGetInt32 (out int i) && !p.Value.GetRawText ().Contains ('.') ? (object)i : (object)p.Value.GetSingle ();
				return values;
			}
		}
		static T Get<T> (string key) { object v; return Values.TryGetValue (key, out v) && v is T ? (T)v : default (T); }
		static void Set (string key, object value) { Values[key] = value; dirty = true; }

		public static int GetInt (string key, int defaultValue = 0) { object v; return Values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat (string key) { object v; return Values.TryGetValue (key, out v) && v is int ? (int)v : Get<float> (key); }
		public static string GetString (string key) { return Get<string> (key) ?? ""; }
		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetFloat (string key, float value) { Set (key, value); }
		public static void SetString (string key, string value) { Set (key, value); }

		internal static void Flush () {
			if (!dirty) return;
			dirty = false;
			System.IO.File.WriteAllText (path, JsonSerializer.Serialize (values, new JsonSerializerOptions { WriteIndented = true }));
		}
	}

	public static class Application {
		/// <summary>
		/// Fixed to English here; Unity reports the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static void LoadLevel (string name) { Engine.Ask_Level (name); }
		/// <summary>
		/// Only logged here; Unity opens the address in the system browser.
		/// </summary>
		public static void OpenURL (string url) { Engine.Say ("Open URL: " + url); }
		public static void Quit () { Engine.Quit_Asked = true; }
	}
}
