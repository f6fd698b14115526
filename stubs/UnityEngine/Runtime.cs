// Stand-in for the Unity engine (UnityEngine): the frame loop a host drives (Engine), scene loading,
// input, time, screen, application, PlayerPrefs in a file, Debug, Physics2D and HTTP for WWW.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	// The frame loop: the host registers what each scene file would create, loads the first
	// scene and runs frames with the input of each.
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static string levelToLoad;

		public static void RegisterScene (string name, Action create) { scenes[name] = create; }

		// Clears every object and setting, for a new boot.
		public static void Reset () {
			foreach (GameObject o in objects) Discard (o);
			objects.Clear ();
			destroyQueue.Clear ();
			levelToLoad = null;
			Input.Set (Vector3.zero, false);
			Input.Set (Vector3.zero, false);
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			PlayerPrefs.values = null;
		}

		public static void LoadScene (string name) {
			Debug.Log ("Loading scene " + name);
			foreach (GameObject o in objects.ToList ())
				if (!o.keptOnLoad && !Root (o).keptOnLoad) Discard (o);
			objects.RemoveAll (o => o.destroyed);
			Application.loadedLevelName = name;
			scenes[name] ();
		}

		static GameObject Root (GameObject o) { return o.transform.parent == null ? o : Root (o.transform.parent.gameObject); }

		static void Discard (GameObject o) {
			o.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
			foreach (Transform child in o.transform.children) Discard (child.gameObject);
			if (o.transform.parent != null && !o.transform.parent.destroyed) o.transform.parent.children.Remove (o.transform);
		}

		static bool Live (Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		// One frame of 1/60 s: Start, OnMouseDown, Update, coroutines, then Destroy and a level load.
		public static void Frame (Vector3 mousePosition, bool mouseButton) {
			Input.Set (mousePosition, mouseButton);
			// Coroutines started during this frame resume from the next one, as in Unity.
			List<(MonoBehaviour b, IEnumerator routine)> running = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().SelectMany (b => b.coroutines.Select (r => (b, r))).ToList ();
			// A component added during Start (a scene object's, found on lookup) starts in this frame too.
			List<MonoBehaviour> behaviours, starting;
			do {
				behaviours = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
				starting = behaviours.Where (b => !b.started && Live (b)).ToList ();
				foreach (MonoBehaviour b in starting) { b.started = true; Call (b, "Start"); }
			} while (starting.Count > 0);
			if (Input.GetMouseButtonDown (0) && Camera.main != null) {
				Vector2 point = Camera.main.ScreenToWorldPoint (mousePosition);
				foreach (GameObject o in CollidersAt (point).Select (c => c.gameObject).Distinct ().ToList ())
					foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToList ()) Call (b, "OnMouseDown");
			}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && Live (b)) Call (b, "Update");
			foreach ((MonoBehaviour b, IEnumerator routine) in running)
				if (!b.destroyed && b.gameObject.activeInHierarchy && !routine.MoveNext ()) b.coroutines.Remove (routine);
			foreach (Object o in destroyQueue.ToList ()) {
				if (o is GameObject) Discard ((GameObject) o);
				else { o.destroyed = true; if (o is Component) ((Component) o).gameObject.components.Remove ((Component) o); }
			}
			destroyQueue.Clear ();
			objects.RemoveAll (o => o.destroyed);
			if (levelToLoad != null) {
				string name = levelToLoad;
				levelToLoad = null;
				LoadScene (name);
			}
		}

		// The enabled colliders of active objects that hold the point.
		internal static IEnumerable<Collider2D> CollidersAt (Vector2 point) {
			return objects.Where (o => !o.destroyed && o.activeInHierarchy).SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.enabled && c.OverlapPoint (point));
		}

		internal static void RequestLoad (string name) { levelToLoad = name; }

		internal static Type FindType (string name) {
			return AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => a.GetTypes ()).First (t => t.Name == name && typeof (Component).IsAssignableFrom (t));
		}

		// Calls a script's message method (Awake, Start, Update, OnMouseDown) when it has one.
		internal static void Call (Component component, string message) {
			MethodInfo method = component.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return;
			try {
				method.Invoke (component, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	// The mouse of the current and the last frame; there are no touches.
	public static class Input {
		static bool button, lastButton;

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }

		internal static void Set (Vector3 position, bool pressed) {
			mousePosition = position;
			lastButton = button;
			button = pressed;
		}

		public static bool GetMouseButton (int b) { return b == 0 && button; }
		public static bool GetMouseButtonDown (int b) { return b == 0 && button && !lastButton; }
		public static bool GetMouseButtonUp (int b) { return b == 0 && !button && lastButton; }
	}

	public static class Time {
		public static float deltaTime { get { return 1f / 60f; } }
	}

	public struct Resolution {
		public int width { get; set; }
		public int height { get; set; }
	}

	public static class Screen {
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public enum SystemLanguage { English, Japanese }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		public static int targetFrameRate { get; set; }
		public static string loadedLevelName { get; internal set; }
		// Unity reads the device; here the host or a test may set it.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		// Follows the machine's language (LANG=ja_JP.UTF-8 gives Japanese).
		public static SystemLanguage systemLanguage {
			get { return (Environment.GetEnvironmentVariable ("LANG") ?? "").StartsWith ("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		// The scene swaps at the end of the frame.
		public static void LoadLevel (string name) { Engine.RequestLoad (name); }

		// No browser here: the address is printed.
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
	}

	// Kept in the file PLAYERPREFS_FILE names, a "key=value" line each.
	public static class PlayerPrefs {
		internal static Dictionary<string, int> values;

		static string FileName { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int> ();
					if (File.Exists (FileName))
						foreach (string line in File.ReadAllLines (FileName)) {
							int split = line.LastIndexOf ('=');
							if (split > 0) values[line.Substring (0, split)] = int.Parse (line.Substring (split + 1));
						}
				}
				return values;
			}
		}

		public static int GetInt (string key) { int value; return Values.TryGetValue (key, out value) ? value : 0; }

		public static void SetInt (string key, int value) {
			Values[key] = value;
			File.WriteAllLines (FileName, Values.Select (kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Physics2D {
		// The first enabled collider of an active object that holds the point.
		public static Collider2D OverlapPoint (Vector2 point) { return Engine.CollidersAt (point).FirstOrDefault (); }
	}

	// A real HTTP GET, done by the time the constructor returns, so a yielded WWW resumes on the
	// next frame. WWW_REDIRECT replaces the scheme and host of each address.
	public class WWW {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		byte[] bytes;

		public string error { get; private set; }
		public string data { get { return bytes == null ? null : System.Text.Encoding.UTF8.GetString (bytes); } }

		public WWW (string url) {
			string redirect = Environment.GetEnvironmentVariable ("WWW_REDIRECT");
			if (!string.IsNullOrEmpty (redirect)) url = redirect.TrimEnd ('/') + new Uri (url).PathAndQuery;
			try {
				HttpResponseMessage response = client.GetAsync (url).Result;
				if (response.IsSuccessStatusCode) bytes = response.Content.ReadAsByteArrayAsync ().Result;
				else error = (int) response.StatusCode + " " + response.ReasonPhrase;
			} catch (AggregateException e) {
				error = e.InnerException.Message;
			}
		}

		public void LoadImageIntoTexture (Texture2D texture) { texture.LoadImage (bytes); }
	}
}

// Only named by a using in the scripts; a namespace exists only with a type in it.
namespace UnityEngine.SocialPlatforms {
	internal static class Namespace { }
}
