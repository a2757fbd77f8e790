using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The Unity player's part: registers the scenes, loads the first one, runs frames and takes a player's commands.
public static class Game_Host {

	public const string First_Scene = "KillBoss2_Main";

	public static void Boot () {
		// The KILLBOSS2_PREFS environment variable, when set, replaces the default prefs file
		// path.
		PlayerPrefs.Path = Environment.GetEnvironmentVariable ("KILLBOSS2_PREFS") ?? "playerprefs.json";
		Engine.Reset ();
		Scenes.Register ();
		Engine.Load (First_Scene);
		// One frame runs after loading, so the first scene has started before any command is read.
		Engine.Step ();
	}

	// One command a line; false once the game has ended.
	public static bool Command (string line) {
		string[] w = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		switch (w[0]) {
		case "click":
			// click NAME N: the N-th of the buttons so named (slots share a name)
			int n = 1;
			// A trailing number counts only with at least three words, so "click 5" looks for a
			// button named "5". TryParse leaves n at 0 on failure, hence the reset.
			bool numbered = w.Length > 2 && int.TryParse (w[w.Length - 1], out n);
			if (!numbered) n = 1;
			string name = string.Join (" ", w.Skip (1).Take (w.Length - (numbered ? 2 : 1)));
			Button b = Active_Buttons ().Where (x => x.name == name).Skip (n - 1).FirstOrDefault ();
			if (b == null) Engine.Say ("No button " + name);
			else { b.onClick.Invoke (); Engine.Step (); }
			break;
		case "hold" when w.Length > 1:
			// Any side word other than "left" holds at three quarters of the width.
			Input.Held = new Vector2 (w[1] == "left" ? Screen.width / 4f : Screen.width * 3 / 4f, Screen.height / 2f);
			Engine.Run (Number_At (w, 2));
			Input.Held = null;
			Engine.Step ();
			break;
		case "drag" when w.Length > 1:
			// a finger that moves that far sideways over ten frames, then lifts
			float from = Screen.width / 2f, way = (w[1] == "left" ? -1 : 1) * Number_At (w, 2);
			// Eleven frames, i = 0 to 10: "drag right 100" on an 800-wide screen moves x from 400
			// to 500 in steps of 10.
			for (int i = 0; i <= 10; i++) { Input.Held = new Vector2 (from + way * i / 10, Screen.height / 2f); Engine.Step (); }
			Input.Held = null;
			Engine.Step ();
			break;
		case "key":
			Input.Press (KeyCode.Escape);
			Engine.Step ();
			break;
		case "wait":
			Engine.Run (Number_At (w, 1));
			break;
		case "show":
			Show ();
			break;
		case "quit":
			Engine.Quit_Asked = true;
			break;
		default:
			Engine.Say ("Commands: click NAME [N], hold left|right SECONDS, drag left|right PIXELS, key escape, wait SECONDS, show, quit");
			break;
		}
		// Checked after every command, so a button that sets Quit_Asked also ends the game.
		if (!Engine.Quit_Asked) return true;
		Engine.Quit ();
		return false;
	}

	static float Number_At (string[] w, int i) {
		float s;
		// A missing or unreadable number counts as 1. The invariant culture makes "1.5" parse
		// under any system locale.
		return w.Length > i && float.TryParse (w[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out s) ? s : 1;
	}

	// A tap lands on the topmost thing: buttons drawn before a shown covering panel, and not inside it, are out of reach.
	static IEnumerable<Button> Active_Buttons () {
		List<GameObject> drawn = new List<GameObject> ();
		foreach (GameObject go in Engine.Scene_Objects ()) if (go.transform.parent == null) Draw (go.transform, drawn);
		// -1 when no cover is shown, so Skip(0) keeps every object. The cover's own children are
		// drawn after it and stay reachable.
		int top = drawn.FindLastIndex (go => go.activeInHierarchy && go.GetComponent<Kit.Screen_Cover> () != null);
		HashSet<GameObject> reached = new HashSet<GameObject> (drawn.Skip (top + 1));
		// Order follows Scene_Objects, not drawing order, and that order decides which button
		// "click NAME N" picks.
		return Engine.Scene_Objects ().Where (go => go.activeInHierarchy && reached.Contains (go)).Select (go => go.GetComponent<Button> ()).Where (x => x != null && x.enabled);
	}

	// The scene's objects in the order they are drawn: each after its parent, children in their order.
	static void Draw (Transform t, List<GameObject> drawn) {
		drawn.Add (t.gameObject);
		for (int i = 0; i < t.childCount; i++) Draw (t.GetChild (i), drawn);
	}

	public static void Show () {
		Engine.Say ("[" + Engine.Scene_Name + "]");
		foreach (GameObject go in Engine.Scene_Objects ())
			if (go.activeInHierarchy && go.GetComponent<Text> () != null && !string.IsNullOrEmpty (go.GetComponent<Text> ().text))
				Engine.Say (go.name + ": " + go.GetComponent<Text> ().text.Replace ("\n", " / "));
		// in a battle, where the hero and the boss stand
		foreach (string who in new[] { "Player_Colider", "Boss_Colider" }) {
			GameObject go = GameObject.Find (who);
			if (go != null) Engine.Say (who + ": (" + One_Decimal (go.transform.position.x) + ", " + One_Decimal (go.transform.position.y) + ")");
		}
		Engine.Say ("Buttons: " + string.Join (", ", Active_Buttons ().Select (x => x.name)));
	}

	static string One_Decimal (float v) {
		// Adding 0 turns a rounded -0.0 into 0.0, so a position just left of zero prints "0.0",
		// not "-0.0".
		return (Math.Round (v, 1) + 0).ToString ("0.0", System.Globalization.CultureInfo.InvariantCulture);
	}

	public static void Main () {
		Boot ();
		string line;
		// End of input also quits.
		while ((line = Console.ReadLine ()) != null)
			if (!Command (line)) return;
		Engine.Quit ();
	}
}
