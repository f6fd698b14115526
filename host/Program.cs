// The host: stands in for the scene files (Scenes) and for the player (input lines), and drives
// the engine stand-in's frame loop at 60 frames a second.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Scenes {
	// What each scene file creates that the code does not look up by name.
	public static void Register () {
		Engine.RegisterScene ("Intro", () => {
			Camera ();
			GameObject.Find ("GlobalsObject").AddComponent<GlobalsScript> ();
			GameObject.Find ("IntroController").AddComponent<IntroScript> ();
		});
		Engine.RegisterScene ("MainMenu", () => {
			Camera ();
			GameObject.Find ("MainMenuController").AddComponent<MainMenuScript> ();
		});
		Engine.RegisterScene ("MainGame", () => {
			Camera ();
			GameObject.Find ("GameController").AddComponent<GameScript> ();
		});
	}

	static void Camera () {
		GameObject camera = GameObject.Find ("Main Camera");
		camera.GetComponent<Camera> ().orthographicSize = 320;
		camera.transform.position = new Vector3 (0, 0, -10);
	}
}

public static class Program {
	static Vector3 mouse;

	public static void Main () {
		Boot ();
		string line;
		while ((line = Console.In.ReadLine ()) != null) Command (line);
	}

	// Registers the scene table and loads the first scene.
	public static void Boot () {
		Engine.Reset ();
		Scenes.Register ();
		Engine.LoadScene ("Intro");
	}

	static void Frames (int count, bool pressed) {
		for (int i = 0; i < count; i++) Engine.Frame (mouse, pressed);
	}

	// "wait SECONDS", "tap X Y", "drag X1 Y1 X2 Y2": screen pixels, origin bottom-left.
	public static void Command (string line) {
		string[] words = line.Split ((char[]) null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		float[] n = Array.ConvertAll (words, w => float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0);
		switch (words[0]) {
		case "wait":
			Frames ((int) Math.Round (n[1] * 60), false);
			break;
		case "tap":
			mouse = new Vector3 (n[1], n[2], 0);
			Frames (1, true);
			Frames (1, false);
			break;
		case "drag":
			mouse = new Vector3 (n[1], n[2], 0);
			Frames (1, true);
			for (int i = 1; i <= 10; i++) {
				mouse = new Vector3 (n[1] + (n[3] - n[1]) * i / 10, n[2] + (n[4] - n[2]) * i / 10, 0);
				Frames (1, true);
			}
			Frames (1, false);
			break;
		default:
			Console.WriteLine ("unknown input: " + line);
			break;
		}
	}
}
