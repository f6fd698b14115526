// Test helpers: boot the game as the host does, with saved settings of the test's own, and give
// it the host's input lines.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

static class Play {
	public const string Key = "com.zallerex.lastaceofspace.";

	// Boots with a fresh PlayerPrefs file holding these "key=value" lines (keys without Key).
	public static void Boot (params string[] prefs) {
		string file = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");
		File.WriteAllLines (file, Array.ConvertAll (prefs, p => Key + p));
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", file);
		Program.Boot ();
	}

	public static void Input (params string[] lines) {
		foreach (string line in lines) Program.Command (line);
	}

	// Runs frames with the button up until the condition holds (at most 40 seconds), doing the
	// player's part, if any, before each.
	public static void Until (Func<bool> done, Action player = null) {
		for (int frame = 0; !done (); frame++) {
			if (frame == 2400) throw new TimeoutException ("condition not reached");
			if (player != null) player ();
			Engine.Frame (UnityEngine.Input.mousePosition, false);
		}
	}

	// Skips the intro with a tap and runs until the main menu is loaded, before its first frame.
	public static void ToMenu () {
		Input ("tap 300 300");
		UntilLoaded ("MainMenu");
	}

	// Runs until the scene is loaded, before its first frame.
	public static void UntilLoaded (string scene) { Until (() => Application.loadedLevelName == scene); }

	// What the saved settings file holds for a key (without Key), or null.
	public static string Saved (string key) {
		foreach (string line in File.ReadAllLines (Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE")))
			if (line.StartsWith (Key + key + "=")) return line.Substring (line.IndexOf ('=') + 1);
		return null;
	}

	// Places a scene object and its button collider as the scene file would, in world units.
	public static GameObject Place (string name, float x, float y, float width = 80, float height = 40) {
		GameObject button = GameObject.Find (name);
		button.transform.position = new Vector3 (x, y, button.transform.position.z);
		((BoxCollider2D) button.collider2D).size = new Vector2 (width, height);
		return button;
	}

	// Screen pixels of a world point on the 960 x 640 screen.
	public static string At (float x, float y) { return (x + 480) + " " + (y + 320); }

	// A private field of the running game's GameScript, read or set.
	static FieldInfo Field (string name) { return typeof (GameScript).GetField (name, BindingFlags.Instance | BindingFlags.NonPublic); }
	static GameScript Game () { return GameObject.Find ("GameController").GetComponent<GameScript> (); }
	public static T Get<T> (string field) { return (T) Field (field).GetValue (Game ()); }
	public static void Set (string field, object value) { Field (field).SetValue (Game (), value); }

	// Runs the lines with standard output captured, and returns what was printed.
	public static string Printed (params string[] lines) { return Printed (() => Input (lines)); }

	public static string Printed (Action run) {
		TextWriter console = Console.Out;
		StringWriter captured = new StringWriter ();
		Console.SetOut (captured);
		try { run (); } finally { Console.SetOut (console); }
		return captured.ToString ();
	}
}
