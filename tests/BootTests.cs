/*
 * Boots the game with given saved settings, checks what the globals read, then drives the intro
 * and the main menu with simulated waits and taps. Play.Boot's key=value arguments stand for the
 * saved settings. Play.Input runs its waits and taps in order, so the assertions between calls see
 * the state at those moments.
 */
using UnityEngine;
using Xunit;

// Jobs 1 to 3: boot, intro, main menu entry.
public class BootTests {
	[Fact]
	public void Boot_reads_the_saved_settings_and_the_resources_and_survives_scene_loads () {
		// sfxoff=1 turns SFXOff true and tutorialoff=1 turns tutorialOn false, so the saved
		// tutorial key is the inverse of the flag.
		Play.Boot ("sfxoff=1", "musicoff=0", "highscore=4072", "tutorialoff=1");
		GlobalsScript globals = GameObject.Find ("GlobalsObject").GetComponent<GlobalsScript> ();

		Assert.True (GlobalsScript.SFXOff);
		Assert.False (GlobalsScript.MusicOff);
		Assert.Equal (4072, GlobalsScript.highScore);
		Assert.False (GlobalsScript.tutorialOn);
		Assert.Equal ("homescreen-hd_start_up", GlobalsScript.startButtonUp_Sprite.name);
		Assert.Equal ("numbers-hd_9", GlobalsScript.GetNumberSprite (9).name);
		Assert.Equal ("SpriteShader", GlobalsScript.generic2DMaterial.name);
		Assert.Equal ("flickyRed", GlobalsScript.flicky2_anim.name);
		Assert.Equal ("MenuThemeSound", GlobalsScript.MenuThemeSound.name);
		Assert.True (SA_Singleton<GooglePlayConnection>.instance.isInitialized);

		// Twelve seconds covers the whole intro, which its own test sees end after 1 + 8 + 3
		// seconds. Finding the same GlobalsScript instance afterwards shows the globals object was
		// kept across the scene load, not made again.
		Play.Input ("wait 12");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Same (globals, GameObject.Find ("GlobalsObject").GetComponent<GlobalsScript> ());
		Assert.NotNull (GlobalsScript.musicSource.clip);
	}

	[Fact]
	public void Boot_with_nothing_saved_turns_sound_and_the_tutorial_on () {
		Play.Boot ();
		Assert.False (GlobalsScript.SFXOff);
		Assert.False (GlobalsScript.MusicOff);
		Assert.Equal (0, GlobalsScript.highScore);
		Assert.True (GlobalsScript.tutorialOn);
	}

	[Fact]
	public void Boot_on_a_Japanese_machine_picks_the_Japanese_art () {
		string lang = System.Environment.GetEnvironmentVariable ("LANG");
		// LANG is set only around the boot and is restored in finally even if the boot throws, so
		// later tests see the machine's own language. The sprites asserted below were already
		// chosen during the boot.
		System.Environment.SetEnvironmentVariable ("LANG", "ja_JP.UTF-8");
		try {
			Play.Boot ();
		} finally {
			System.Environment.SetEnvironmentVariable ("LANG", lang);
		}
		Assert.Equal ("homescreen_ja_start_up", GlobalsScript.startButtonUp_Sprite.name);
		Assert.Equal ("hud_ja_resume_up", GlobalsScript.resumeButton_Sprite.name);
		Assert.Equal ("hud_ja_resume_down", GlobalsScript.resumeButtonDown_Sprite.name);
	}

	[Fact]
	public void Intro_slides_the_characters_across_and_ends_by_itself () {
		Play.Boot ();
		Play.Input ("wait 1");
		// Assert.Equal with precision 1 compares values rounded to one decimal place. One second
		// in, the splash has reached x 200.
		Assert.Equal (200, GameObject.Find ("aceSplash").transform.position.x, 1);
		Assert.Equal ("IntroGuitarSound", GlobalsScript.musicSource.clip.name);

		Play.Input ("wait 8");
		Assert.True (GameObject.Find ("aceSplash").transform.position.x >= 700);
		Assert.True (GameObject.Find ("rpigSplash").transform.position.x >= 700);
		Assert.Equal ("Intro", Application.loadedLevelName);

		Play.Input ("wait 3");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Intro_is_skipped_by_a_tap () {
		Play.Boot ();
		// The intro is still loaded 0.4 s after the tap and gone 0.2 s later, so the skip takes
		// effect between 0.4 and 0.6 s after the tap.
		Play.Input ("wait 1", "tap 300 300", "wait 0.4");
		Assert.Equal ("Intro", Application.loadedLevelName);
		Play.Input ("wait 0.2");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Main_menu_draws_the_high_score_and_places_it_by_its_digits () {
		Play.Boot ("highscore=4072");
		Play.Input ("tap 300 300", "wait 1");
		GameObject highScore = GameObject.Find ("HighScore");

		Assert.Equal (-364, highScore.transform.position.x);
		// A four-digit score leaves the fifth slot off. Slots 4 down to 1 read 4, 0, 7, 2, so slot
		// 4 holds the leading digit and each sprite name ends in its digit.
		Assert.False (highScore.transform.Find ("ScoreDigit5").gameObject.activeSelf);
		string drawn = "";
		for (int digit = 4; digit >= 1; digit--) {
			GameObject slot = highScore.transform.Find ("ScoreDigit" + digit).gameObject;
			Assert.True (slot.activeSelf);
			drawn += slot.GetComponent<SpriteRenderer> ().sprite.name.Substring ("numbers-hd_".Length);
		}
		Assert.Equal ("4072", drawn);
	}

	[Fact]
	public void Main_menu_logo_slides_in_a_tap_snaps_it_then_flash_theme_and_buttons () {
		Play.Boot ("musicoff=1");
		Play.ToMenu ();
		GameObject logo = GameObject.Find ("aceMenu");
		// Moving the logo far left makes its slide measurable: after one second it has moved 200,
		// to x -800. The buttons are still inactive, which GameObject.Find reports as null because
		// it finds only active objects.
		logo.transform.position = new Vector3 (-1000, 0, 0);
		Play.Input ("wait 1");
		Assert.Equal (-800, logo.transform.position.x, 1);
		Assert.Null (GameObject.Find ("MenuButtons"));

		Play.Input ("tap 300 300");
		// The tap snaps the logo at once to its resting x -153. With musicoff=1 the theme still
		// plays, at volume 0.
		Assert.Equal (-153, logo.transform.position.x);
		Assert.True (GameObject.Find ("MenuButtons").activeSelf);
		Assert.True (GameObject.Find ("whiteFlash").activeSelf);
		Assert.Equal ("MenuThemeSound", GlobalsScript.musicSource.clip.name);
		Assert.Equal (0, GlobalsScript.musicSource.volume);
		Assert.True (GlobalsScript.musicSource.isPlaying);
	}
}
