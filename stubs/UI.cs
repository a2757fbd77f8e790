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
			foreach (UnityAction a in listeners.ToArray ()) a ();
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

	public class Shadow : UIBehaviour { public Color effectColor; }
	public class Outline : Shadow { }
	public class LayoutElement : UIBehaviour { }
}
