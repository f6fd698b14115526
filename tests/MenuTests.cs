/*
 * Taps through the main menu's options, leaderboard and start buttons and checks what each
 * changes: globals, saved values, shown sprites and scene state. Menu places the buttons apart at
 * fixed points, and Tap turns a button's current position into a tap command, so a tap hits its
 * button only while the button sits there. OptionsX reads how far the options panel has slid.
 */
using UnityEngine;
using Xunit;

// Jobs 4, 5 and 7: options, leaderboard, start, tapped on the main menu.
public class MenuTests {
	// Skips the intro, places the buttons apart and the options menu at rest off screen, as the
	// scene file would, and lets the menu open. Returns the credits page, hidden from lookups then.
	static GameObject Menu () {
		Play.ToMenu ();
		Play.Place ("startButton", 0, -100);
		Play.Place ("optionsButton", 200, -200);
		Play.Place ("highScoreButton", -200, -200);
		Play.Place ("sfxButton", 100, 150);
		Play.Place ("musicButton", 100, 50);
		Play.Place ("tutorialButton", 100, -50);
		Play.Place ("creditsButton", -100, -150);
		Play.Place ("options_backButton", -300, 200);
		GameObject.Find ("OptionsMenu").transform.position = new Vector3 (-980, 0, 0);
		// The credits page is fetched before the wait, while it is still active, because
		// GameObject.Find skips inactive objects.
		GameObject credits = GameObject.Find ("CreditsPage");
		Play.Input ("wait 1");
		return credits;
	}

	static string Tap (string button) {
		Vector3 at = GameObject.Find (button).transform.position;
		return "tap " + Play.At (at.x, at.y);
	}

	static Sprite Shown (string button) { return GameObject.Find (button).GetComponent<SpriteRenderer> ().sprite; }

	static float OptionsX { get { return GameObject.Find ("OptionsMenu").transform.position.x; } }

	[Fact]
	public void Options_slide_in_toggle_and_save_the_settings_show_credits_and_slide_out () {
		Play.Boot ();
		GameObject credits = Menu (), settings = GameObject.Find ("SettingsPage");
		Play.Input (Tap ("optionsButton"), "wait 0.5");
		// Half a second in, the panel is partway from -980 towards 0. One more second brings it to
		// rest at 0.
		Assert.InRange (OptionsX, -700, -500);
		Play.Input ("wait 1");
		Assert.Equal (0, OptionsX);

		Play.Input (Tap ("sfxButton"), Tap ("musicButton"), Tap ("tutorialButton"));
		Assert.True (GlobalsScript.SFXOff);
		Assert.True (GlobalsScript.MusicOff);
		Assert.False (GlobalsScript.tutorialOn);
		Assert.Equal (0, GlobalsScript.musicSource.volume);
		Assert.Same (GlobalsScript.ButtonOff_Sprite, Shown ("sfxButton"));
		Assert.Same (GlobalsScript.ButtonOff_Sprite, Shown ("musicButton"));
		Assert.Same (GlobalsScript.ButtonOff_Sprite, Shown ("tutorialButton"));
		// Each toggle writes 1 for off to the saved values at once, with no wait needed.
		Assert.Equal (new[] { "1", "1", "1" }, new[] { Play.Saved ("sfxoff"), Play.Saved ("musicoff"), Play.Saved ("tutorialoff") });

		Play.Input (Tap ("musicButton"));
		Assert.False (GlobalsScript.MusicOff);
		Assert.Equal (0.5f, GlobalsScript.musicSource.volume);
		Assert.Same (GlobalsScript.ButtonOn_Sprite, Shown ("musicButton"));
		Assert.Equal ("0", Play.Saved ("musicoff"));

		Play.Input (Tap ("creditsButton"));
		Assert.True (credits.activeSelf);
		Assert.False (settings.activeSelf);
		// The first back from the credits only swaps pages and leaves the panel open. The second
		// back slides the panel out to -980 within 1.5 s.
		Play.Input (Tap ("options_backButton"), "wait 1");
		Assert.False (credits.activeSelf);
		Assert.True (settings.activeSelf);
		Assert.Equal (0, OptionsX);
		Play.Input (Tap ("options_backButton"), "wait 1.5");
		Assert.Equal (-980, OptionsX);

		// The next start reads the saved file and shows its values on the toggles.
		Program.Boot ();
		Menu ();
		Assert.Same (GlobalsScript.ButtonOff_Sprite, Shown ("sfxButton"));
		Assert.Same (GlobalsScript.ButtonOn_Sprite, Shown ("musicButton"));
		Assert.Same (GlobalsScript.ButtonOff_Sprite, Shown ("tutorialButton"));
	}

	[Fact]
	public void Leaderboard_button_shows_the_board_with_its_best_score () {
		Play.Boot ();
		Menu ();
		SA_Singleton<GooglePlayManager>.instance.submitScoreById ("YOUR_LEADERBOARD_ID", 4072);
		// Play.Printed returns what handling the tap printed, so the board's line and its best
		// score can be matched.
		string printed = Play.Printed (Tap ("highScoreButton"));
		Assert.Contains ("Leaderboard YOUR_LEADERBOARD_ID: 4072", printed);
		Assert.Same (GlobalsScript.highScoresButtonUp_Sprite, Shown ("highScoreButton"));
	}

	[Fact]
	public void Start_fades_to_black_and_loads_the_game () {
		Play.Boot ();
		Menu ();
		Play.Input (Tap ("startButton"), "wait 0.25");
		GameObject black = GameObject.Find ("blackScreen");
		// A quarter second in, the fade is about half done and the menu is still loaded. The
		// MainGame load is printed within the next 0.3 s, and the game theme has already replaced
		// the menu theme.
		Assert.InRange (black.GetComponent<SpriteRenderer> ().color.a, 0.4f, 0.6f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Contains ("Loading scene MainGame", Play.Printed ("wait 0.3"));
		Assert.Equal ("GameThemeSound", GlobalsScript.musicSource.clip.name);
	}

	[Fact]
	public void A_press_released_off_its_button_or_a_tap_on_no_button_does_nothing () {
		Play.Boot ();
		Menu ();
		// The press starts on the start button at (0, -100) and is released at (0, -250), where no
		// button stands, so no start is triggered.
		Play.Input ("drag " + Play.At (0, -100) + " " + Play.At (0, -250), "wait 1");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// The black screen, off since the menu's fade-in, is not brought back to fade out.
		Assert.Null (GameObject.Find ("blackScreen"));
		Assert.Same (GlobalsScript.startButtonUp_Sprite, Shown ("startButton"));

		// The point (300, 0) is clear of every options button that Menu places, so the tap changes
		// no setting and leaves the panel open.
		Play.Input (Tap ("optionsButton"), "wait 1.5", "tap " + Play.At (300, 0), "wait 1");
		Assert.False (GlobalsScript.SFXOff);
		Assert.False (GlobalsScript.MusicOff);
		Assert.True (GlobalsScript.tutorialOn);
		Assert.True (GameObject.Find ("SettingsPage").activeSelf);
		Assert.Equal (0, OptionsX);
	}
}
