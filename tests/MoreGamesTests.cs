/*
 * Serves the more-games files from a local HTTP listener and checks how the main menu opens, shows
 * and tears down the downloaded entries. Serve starts the listener on a free loopback port, and a
 * background loop answers each request until the test's using disposes the listener. ToMenu boots
 * and places the open and back buttons. Entries reads the list the menu keeps, while LiveEntries
 * counts every object carrying an entry script, including entries not yet in that list.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Job 6: more games, with the files of stubs/moregames served on 127.0.0.1.
public class MoreGamesTests {
	const string Studio = "https://www.studio.example/";

	// Serves the files under root (404 for any other path) and points WWW_REDIRECT at it.
	static HttpListener Serve (string root) {
		// Binding port 0 lets the system choose a free port. The probe is stopped so that the
		// listener can take that port.
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		string address = "http://127.0.0.1:" + ((IPEndPoint) probe.LocalEndpoint).Port + "/";
		probe.Stop ();
		HttpListener server = new HttpListener ();
		server.Prefixes.Add (address);
		server.Start ();
		Task.Run (() => {
			while (true) {
				HttpListenerContext context;
				// GetContext throws once the listener is stopped or disposed, and that ends the
				// loop.
				try { context = server.GetContext (); } catch (Exception) { return; }
				// The leading slash is trimmed because Path.Combine drops root when its second
				// argument is rooted.
				string file = Path.Combine (root, context.Request.Url.AbsolutePath.TrimStart ('/'));
				if (File.Exists (file)) {
					byte[] bytes = File.ReadAllBytes (file);
					context.Response.OutputStream.Write (bytes, 0, bytes.Length);
				}
				else context.Response.StatusCode = 404;
				context.Response.Close ();
			}
		});
		Environment.SetEnvironmentVariable ("WWW_REDIRECT", address);
		return server;
	}

	static string ServedFiles () {
		string dir = AppContext.BaseDirectory;
		while (!Directory.Exists (Path.Combine (dir, "stubs", "moregames"))) dir = Path.GetDirectoryName (dir);
		return Path.Combine (dir, "stubs", "moregames");
	}

	// Boots into the main menu with the more-games button and its back button placed.
	static void ToMenu () {
		Play.Boot ();
		Play.ToMenu ();
		Play.Place ("MoreGamesButton", -350, -250);
		Play.Place ("moreGamesBackButton", -400, 250);
		Play.Input ("wait 0.5");
	}

	static GameObject[] Entries () { return MainMenuScript.moreGames.Cast<GameObject> ().ToArray (); }

	static int LiveEntries () { return Engine.objects.Count (o => o.components.OfType<MoreGamesEntryScript> ().Any ()); }

	[Fact]
	public void More_games_shows_the_downloaded_entries_stacked_a_press_opens_a_link_and_back_closes () {
		using HttpListener server = Serve (ServedFiles ());
		ToMenu ();
		Play.Input ("tap " + Play.At (-350, -250), "wait 0.2");
		GameObject[] entries = Entries ();
		GameObject screen = GameObject.Find ("MoreGamesScreen");

		Assert.True (GlobalsScript.moreGamesOpen);
		Assert.Equal (new Vector3 (0, 0, -2), screen.transform.position);
		Assert.Equal (3, entries.Length);
		Assert.False (GameObject.Find ("moreGamesStatus").renderer.enabled);
		float top = 320;
		foreach (GameObject entry in entries) {
			Assert.True (entry.renderer.enabled);
			Assert.Equal (new Vector3 (135, top, -3), entry.transform.position);
			Assert.Equal (700, entry.renderer.bounds.size.x, 2);
			Assert.Equal (700 / 3.36f, entry.transform.localScale.y, 2);
			// Each entry is stacked below the previous one by its rendered height, 71 * 700 / 336
			// or about 147.9. The third entry therefore starts at 320 - 2 * 147.9, about 24.2.
			top -= entry.renderer.bounds.size.y;
		}
		Assert.Equal (320 - 2 * 71 * 700 / 336f, entries[2].transform.position.y, 2);

		// Tapping at the second entry's centre opens only that entry's link.
		string printed = Play.Printed ("tap " + Play.At (135, entries[1].renderer.bounds.center.y));
		Assert.Contains ("OpenURL " + Studio + "games/game2", printed);
		Assert.DoesNotContain ("games/game1", printed);

		Play.Input ("tap " + Play.At (-400, 250), "wait 0.1");
		Assert.False (GlobalsScript.moreGamesOpen);
		Assert.False (screen.activeSelf);
		Assert.Empty (MainMenuScript.moreGames);
		// Unity's destroyed objects compare equal to null, so e == null shows that each entry was
		// destroyed.
		Assert.All (entries, e => Assert.True (e == null));
	}

	[Fact]
	public void More_games_offline_or_with_a_404_shows_the_error_sprite () {
		using HttpListener server = Serve (Path.Combine (ServedFiles (), "none"));
		ToMenu ();
		GameObject status = GameObject.Find ("moreGamesStatus");
		// The first open is made with the network unreachable. The second is made with it
		// reachable, but every path answers 404 because the served root is the folder none. Both
		// end on the error sprite.
		Application.internetReachability = NetworkReachability.NotReachable;
		Play.Input ("tap " + Play.At (-350, -250), "wait 0.2");
		Assert.Same (GlobalsScript.moregames_error_Sprite, status.GetComponent<SpriteRenderer> ().sprite);

		Play.Input ("tap " + Play.At (-400, 250));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Play.Input ("tap " + Play.At (-350, -250), "wait 0.2");
		Assert.True (GlobalsScript.moreGamesOpen);
		Assert.Same (GlobalsScript.moregames_error_Sprite, status.GetComponent<SpriteRenderer> ().sprite);
		Assert.True (status.renderer.enabled);
		Assert.Equal (0, LiveEntries ());
	}

	[Fact]
	public void More_games_back_while_loading_closes_and_destroys_the_entries_still_coming () {
		using HttpListener server = Serve (ServedFiles ());
		ToMenu ();
		// Back is tapped in the same input as the open, before any download has finished, and
		// entries already created still exist. The following 0.2 s lets them finish and be
		// destroyed rather than listed.
		Play.Input ("tap " + Play.At (-350, -250), "tap " + Play.At (-400, 250));
		Assert.False (GlobalsScript.moreGamesOpen);
		Assert.True (LiveEntries () > 0);

		Play.Input ("wait 0.2");
		Assert.False (GameObject.Find ("moreGamesStatus").renderer.enabled);
		Assert.Empty (MainMenuScript.moreGames);
		Assert.Equal (0, LiveEntries ());

		// Back once the first entry has come: it and the entries still coming are destroyed.
		Play.Input ("tap " + Play.At (-350, -250));
		Play.Until (() => MainMenuScript.moreGames.Count == 1);
		Play.Input ("tap " + Play.At (-400, 250), "wait 0.2");
		Assert.Empty (MainMenuScript.moreGames);
		Assert.Equal (0, LiveEntries ());
	}
}
