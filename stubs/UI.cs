// Stand-in for Unity's UI (Text, Image, Button, effects, layout) and its events: the members the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events {

	public delegate void UnityAction ();

	public class UnityEventBase {
		// Listeners wired in the scene: they stay through RemoveAllListeners and run first.
		internal List<(MonoBehaviour target, string method)> persistent = new List<(MonoBehaviour, string)> ();
		internal List<UnityAction> listeners = new List<UnityAction> ();

		public void AddPersistentListener (MonoBehaviour target, string method) { persistent.Add ((target, method)); }
		public void RemoveAllListeners () { listeners.Clear (); }

		internal UnityEventBase Copy (Func<Object, Object> map) {
			UnityEventBase e = (UnityEventBase)Activator.CreateInstance (GetType ());
			foreach ((MonoBehaviour target, string method) p in persistent) e.persistent.Add (((MonoBehaviour)map (p.target), p.method));
			return e;
		}
	}

	public class UnityEvent : UnityEventBase {
		public void AddListener (UnityAction call) { listeners.Add (call); }
		public void Invoke () {
			foreach ((MonoBehaviour target, string method) p in persistent.ToArray ())
				if (p.target != null) Engine.Send (p.target, p.method);
			// an error in one is logged and the game goes on, as with the scene's
			foreach (UnityAction a in listeners.ToArray ())
				try { a (); } catch (Exception e) { Engine.Error ("UnityEvent listener", e); }
		}
	}
}

namespace UnityEngine.UI {

	public class UIBehaviour : MonoBehaviour { }

	public class Graphic : UIBehaviour { public Color color = Color.white; }
	public class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic {
		string text_value = "";
		public string text { get { return text_value; } set { text_value = value ?? ""; } }
		public Font font;
	}

	public class Image : MaskableGraphic {
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Selectable : UIBehaviour { }

	public class Button : Selectable {
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}

	// A scroll view: a moving touch moves its content sideways, which keeps covering the view.
	public class ScrollRect : UIBehaviour {
		public RectTransform content;
		public bool horizontal = true;
		Vector2? touched;

		void Update () {
			Vector2? now = Input.touchCount > 0 && Input.GetTouch (0).phase != TouchPhase.Ended ? Input.GetTouch (0).position : (Vector2?)null;
			if (horizontal && now != null && touched != null) {
				float room = Math.Max (0, (content.sizeDelta.x - ((RectTransform)transform).sizeDelta.x) / 2);
				Vector3 p = content.localPosition;
				p.x = Math.Clamp (p.x + now.Value.x - touched.Value.x, -room, room);
				content.localPosition = p;
			}
			touched = now;
		}
	}

	public class Shadow : UIBehaviour { public Color effectColor; }
	public class Outline : Shadow { }
	public class LayoutElement : UIBehaviour { }
}
