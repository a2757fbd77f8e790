using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// What a scene file would hold, written in code: objects, children, wiring and Inspector values.
public static class Kit {

	public static GameObject Obj (string name, Transform parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		if (parent != null) go.transform.SetParent (parent);
		go.SetActive (active);
		return go;
	}

	public static T Add<T> (GameObject go) where T : Component, new () {
		return go.GetComponent<T> () ?? go.AddComponent<T> ();
	}

	public static Text Text (string name, Transform parent, string text = "") {
		Text t = Add<Text> (Obj (name, parent));
		t.text = text;
		return t;
	}

	// A button whose click the scene wires to a public method of a script.
	public static Button Button (string name, Transform parent, MonoBehaviour target, string method) {
		GameObject go = Obj (name, parent);
		Add<Image> (go);
		Button b = Add<Button> (go);
		if (target != null) b.onClick.AddPersistentListener (target, method);
		return b;
	}

	// Sets the script's public fields of these names, as the Inspector would ("Field", value pairs).
	public static void Wire (Component script, params object[] pairs) {
		for (int i = 0; i + 1 < pairs.Length; i += 2) script.GetType ().GetField ((string)pairs[i]).SetValue (script, pairs[i + 1]);
	}

	// A panel that covers the whole screen while shown (a popup's backdrop, the pause screen, a door): a tap reaches
	// nothing drawn before it but what it holds. It, or the holder it lies in, is drawn last in its parent.
	public class Screen_Cover : Component { }
	public static void Cover (GameObject panel, GameObject holder = null) {
		Add<Screen_Cover> (panel);
		Transform t = (holder ?? panel).transform;
		t.SetParent (t.parent);
	}

	public static T Asset<T> (string name) where T : UnityEngine.Object, new () {
		return new T { name = name };
	}

	// Fills what the scene left plain: empty Texts, Images, Buttons, Animators, Transforms and objects become
	// children named after the field (objects start hidden), art and sound become blank assets; arrays get
	// the sizes given as ("Field", size) pairs, others stay empty. Fields already set are kept.
	public static T Fill<T> (T script, params object[] sizes) where T : Component {
		Add<AudioSource> (script.gameObject);
		Dictionary<string, int> size = new Dictionary<string, int> ();
		for (int i = 0; i + 1 < sizes.Length; i += 2) size[(string)sizes[i]] = (int)sizes[i + 1];
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			Type type = f.FieldType;
			object value = f.GetValue (script);
			if (type.IsArray) {
				Array a = value as Array;
				int n;
				if (a == null || a.Length == 0) a = Array.CreateInstance (type.GetElementType (), size.TryGetValue (f.Name, out n) ? n : 0);
				for (int i = 0; i < a.Length; i++)
					if (a.GetValue (i) == null || a.GetValue (i).Equals (null)) a.SetValue (Make (type.GetElementType (), f.Name + "_" + i, script.transform), i);
				f.SetValue (script, a);
			} else if (type == typeof (string)) {
				if (value == null) f.SetValue (script, "");
			} else if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (List<>)) {
				if (value == null) f.SetValue (script, Activator.CreateInstance (type));
			} else if (value == null || value.Equals (null)) {
				object made = Make (type, f.Name, script.transform);
				if (made != null) f.SetValue (script, made);
			}
		}
		return script;
	}

	static object Make (Type type, string name, Transform parent) {
		if (type == typeof (Sprite) || type == typeof (AudioClip) || type == typeof (Font)) {
			UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance (type);
			o.name = name;
			return o;
		}
		if (type == typeof (GameObject)) return Obj (name, parent, false);
		if (type == typeof (Transform) || type == typeof (RectTransform)) return Obj (name, parent).transform;
		if (type == typeof (Text) || type == typeof (Image) || type == typeof (Animator) || type == typeof (Outline) || type == typeof (SpriteRenderer)) {
			GameObject go = Obj (name, parent);
			return go.GetType ().GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (go, null);
		}
		if (type == typeof (Button)) return Button (name, parent, null, null);
		return null;
	}

	public static T[] Array_Of<T> (int n, Func<int, T> make) {
		T[] a = new T[n];
		for (int i = 0; i < n; i++) a[i] = make (i);
		return a;
	}
}
