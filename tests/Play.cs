using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the game from its start as a player would: a save file, typed commands, what the screen shows.
public static class Play {
	static StringWriter output;

	// A fresh run on a save holding these keys (none: a first run).
	public static void Start (Dictionary<string, object> save = null) {
		// A new temp file each run, so no run sees another's save.
		string path = Path.Combine (Path.GetTempPath (), "killboss2_test_" + System.Guid.NewGuid ().ToString ("N") + ".json");
		// Without keys no file is written, which the game takes as a first run.
		if (save != null) File.WriteAllText (path, JsonSerializer.Serialize (save));
		// The save path is handed to the game through KILLBOSS2_PREFS.
		System.Environment.SetEnvironmentVariable ("KILLBOSS2_PREFS", path);
		// A new writer per run. Type cuts its output from this writer.
		Engine.Out = output = new StringWriter ();
		// a new process: the game's static values (difficulty, ad buff, combo...) start from nothing
		foreach (System.Type t in typeof (PlayManager).Assembly.GetTypes ())
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly && (f.FieldType.IsValueType || f.FieldType == typeof (string)))
					f.SetValue (null, f.FieldType.IsValueType ? System.Activator.CreateInstance (f.FieldType) : null);
		Game_Host.Boot ();
	}

	// A later run: the first run has seeded the save, these keys are then set, and the game starts again in the hub;
	// a player waits for its door to open.
	public static void Start_Hub (Dictionary<string, object> keys = null) {
		Start ();
		if (keys != null)
			foreach (KeyValuePair<string, object> k in keys) {
				// Ints and floats get their own setters. Any other value is cast to string and
				// throws if it isn't one.
				if (k.Value is int) PlayerPrefs.SetInt (k.Key, (int)k.Value);
				else if (k.Value is float) PlayerPrefs.SetFloat (k.Key, (float)k.Value);
				else PlayerPrefs.SetString (k.Key, (string)k.Value);
			}
		// Quitting and booting again makes the keys reach the game as a later run would.
		Engine.Quit ();
		Game_Host.Boot ();
		// Gives the hub door time to open.
		Type ("wait 1.2");
	}

	// Types the commands and returns what the game printed meanwhile.
	public static string Type (params string[] commands) {
		// Remembers where the output stood, so only this call's lines come back.
		int from = output.GetStringBuilder ().Length;
		foreach (string c in commands) Game_Host.Command (c);
		return output.ToString ().Substring (from);
	}
}
