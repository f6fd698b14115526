/*
 * Drives whole runs of the game through the test host to check the tutorial, the pause menu and
 * the game-over screen with its retry and quit. Each test boots on a fresh settings file through
 * StartRun. It then mixes input lines, frames run until a condition holds, reads and writes of
 * GameScript's private fields, and placements that give scene objects the position and collider
 * size a tap needs. Saved settings are read back from the file with Play.Saved, and leaderboard
 * output is caught from standard output.
 */
using UnityEngine;
using Xunit;

// Jobs 11 to 13: tutorial, pause, game over (retry and quit).
public class EndTests {
	/// <summary>
	/// Reads a GameObject held in a private field of the scene's GameScript, found by reflection.
	/// </summary>
	static GameObject Obj (string field) { return Play.Get<GameObject> (field); }

	// What the leaderboard shows.
	static string Board () {
		// Whatever the call writes to standard output is taken as the board, trimmed so the line
		// end stays out of the comparison.
		return Play.Printed (() => SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById ("YOUR_LEADERBOARD_ID")).Trim ();
	}

	// Boots with these settings and starts a run: intro skipped, MainGame loaded, cut scene skipped.
	static void StartRun (params string[] prefs) {
		// Play.Boot puts the game's key prefix before each setting, so "tutorialoff=1" is written
		// as that prefix plus the line.
		Play.Boot (prefs);
		Play.ToMenu ();
		EnterGame ();
	}

	static void EnterGame () {
		// LoadLevel only requests the load; the swap happens at the end of a frame, and
		// UntilLoaded stops right after it, before the scene's first frame.
		Application.LoadLevel ("MainGame");
		Play.UntilLoaded ("MainGame");
		GameTests.LayOut ();
		Play.Input ("wait 0.1");
		// The skip text keeps its own position but gets an 80 by 40 collider from Place, so a tap
		// on its centre hits it.
		Vector3 skip = GameObject.Find ("skipText").transform.position;
		Play.Place ("skipText", skip.x, skip.y);
		// At turns world units into screen pixels, x plus 480 and y plus 320, and Frame turns the
		// tap back through the main camera.
		Play.Input ("tap " + Play.At (skip.x, skip.y), "wait 0.5");
	}

	// A button on a menu (the pause menu, the game-over screen), where the scene file puts it.
	static GameObject Button (string name, GameObject menu, float x, float y) {
		// Place sets the world position first; once the menu is the parent, the same numbers are
		// set again as the local position, so the button sits at x, y from the menu's origin.
		GameObject button = Play.Place (name, x, y);
		button.transform.parent = menu.transform;
		button.transform.localPosition = new Vector3 (x, y, 0);
		return button;
	}

	// Runs until the hero has fallen down a gap laid under him.
	static void FallDownGap () {
		Obj ("gap1").SetActive (true);
		// The gap lies at x -280, just ahead of the hero's start at -320.
		Play.Place ("gap1", -280, -235);
		Play.Input ("wait 1.5");
	}

	static string Digits (GameObject score) {
		string drawn = "";
		// Slots are read from ScoreDigit5 down to ScoreDigit1, and only active ones count, so a
		// score drawn in fewer than five slots reads back without blanks.
		for (int digit = 5; digit >= 1; digit--) {
			GameObject slot = score.transform.Find ("ScoreDigit" + digit).gameObject;
			if (slot.activeSelf) drawn += slot.GetComponent<SpriteRenderer> ().sprite.name.Substring ("numbers-hd_".Length);
		}
		return drawn;
	}

	[Fact]
	public void Tutorial_runs_its_steps_and_at_its_end_is_saved_off_for_the_next_boot () {
		StartRun ();
		Assert.True (Obj ("tutorial1").activeSelf);
		Assert.True (Obj ("blackBehindScreen").activeSelf);
		Play.Input ("wait 9");
		Assert.Equal (2, Play.Get<int> ("tutorialState"));
		Assert.True (Obj ("tutorial3").activeSelf);
		Assert.True (Obj ("jumpLeftButton").activeSelf);

		// Step 2 stops the world when a gap comes near and waits for a jump.
		Obj ("gap1").SetActive (true);
		Play.Place ("gap1", -210, -235);
		Play.Input ("wait 0.2");
		// The floor is read once and again half a second later; an unchanged position shows that
		// the tutorial pause holds the world still.
		Vector3 floor = Obj ("floor_1").transform.position;
		Play.Input ("wait 0.5");
		Assert.True (Play.Get<bool> ("pauseTutorial"));
		Assert.Equal (floor, Obj ("floor_1").transform.position);
		// At turns the jump button's -403.2, -240 into screen pixels 76.8, 80.
		Play.Place ("jumpLeftButton", -403.2f, -240);
		Play.Input ("tap " + Play.At (-403.2f, -240));
		Assert.False (Play.Get<bool> ("pauseTutorial"));
		Assert.True (Obj ("great").activeSelf);

		// Step 3 waits at a flubby for a slide, step 4 in the quick shoot for a copterpop shot.
		Play.Until (() => Play.Get<bool> ("pauseTutorial"));
		Assert.Equal (3, Play.Get<int> ("tutorialState"));
		// A 200 by 80 slide button centred on 0, -240 spans x -100 to 100, so the drag from -60 to
		// 40 starts and ends on it.
		Play.Place ("slideButton", 0, -240, 200, 80);
		Play.Input ("drag " + Play.At (-60, -240) + " " + Play.At (40, -240));
		Assert.False (Play.Get<bool> ("pauseTutorial"));
		Play.Until (() => Play.Get<bool> ("pauseTutorial"));
		Assert.Equal (4, Play.Get<int> ("tutorialState"));
		// Taps whichever copterpop in the array is active.
		GameTests.Tap (System.Array.Find (Play.Get<GameObject[]> ("copterpopArray"), c => c.activeSelf));
		Assert.False (Play.Get<bool> ("pauseTutorial"));

		// Step 5 ends when three flickies are flicked away.
		GameObject flicky = Obj ("flicky");
		// The player action runs before every frame until step 6, so each new flicky gets its own
		// drag.
		Play.Until (() => Play.Get<int> ("tutorialState") == 6, () => {
			Vector3 at = flicky.transform.position;
			// A flicky that is hidden, already flicked or above y 250 is left alone for that
			// frame.
			if (!flicky.activeSelf || flicky.GetComponent<EnemyScript> ().flickyFlicked || at.y > 250) return;
			Play.Place ("flicky", at.x, at.y, 80, 80);
			// The drag starts 60 units below and to the left of the flicky, outside its 80 by 80
			// collider, and ends on its centre.
			Play.Input ("drag " + Play.At (at.x - 60, at.y - 60) + " " + Play.At (at.x, at.y));
		});

		// Steps 6 to 9 go on with the modules pulled and on timers; step 10 ends with the shoe
		// module, its shoes tapped in turn.
		Play.Until (() => Play.Get<int> ("currentModule") == 5);
		Assert.Equal (10, Play.Get<int> ("tutorialState"));
		Play.Place ("leftShoeSensor", 150, 0);
		Play.Place ("rightShoeSensor", 300, 0);
		// Both shoes are tapped, left then right, before each frame until step 11.
		Play.Until (() => Play.Get<int> ("tutorialState") == 11, () => Play.Input ("tap " + Play.At (150, 0), "tap " + Play.At (300, 0)));

		// Step 11 ends with three space beans eaten, the second one high up, reached by a jump;
		// the body sensor is laid on the hero and the bean's collider sized, as the scene would.
		GameObject body = GameObject.Find ("bodySensor"), bean = Obj ("bean");
		// Parented at a local zero, the body sensor moves with the hero, so its 60 by 100 box
		// meets the beans he reaches.
		body.transform.parent = Obj ("cat").transform;
		body.transform.localPosition = Vector3.zero;
		((BoxCollider2D) body.collider2D).size = new Vector2 (60, 100);
		((BoxCollider2D) bean.collider2D).size = new Vector2 (40, 40);
		Play.Until (() => Play.Get<int> ("tutorialState") == 12, () => {
			// The jump button is tapped only while a bean is high and left of x -100 and no jump
			// is under way.
			if (bean.activeSelf && bean.transform.position.y > 0 && bean.transform.position.x < -100 && !Play.Get<bool> ("isJumping"))
				Play.Input ("tap " + Play.At (-403.2f, -240));
		});

		// Step 12 waits for the rocket pig's boost; step 13 and the last step end on their timers.
		Play.Until (() => Play.Get<bool> ("pauseTutorial"));
		GameTests.Tap (Obj ("rpig"));
		Assert.Equal (13, Play.Get<int> ("tutorialState"));
		Play.Until (() => Obj ("tutorial17").activeSelf);
		Assert.True (GlobalsScript.tutorialOn);
		Play.Input ("wait 6.5");
		Assert.False (Obj ("tutorial17").activeSelf);
		Assert.False (GlobalsScript.tutorialOn);
		Assert.Equal ("1", Play.Saved ("tutorialoff"));

		// Boots again without a new settings file: PLAYERPREFS_FILE still names the one just
		// written, so the saved tutorialoff applies.
		Program.Boot ();
		Assert.False (GlobalsScript.tutorialOn);
		Play.ToMenu ();
		EnterGame ();
		Assert.Equal (19, Play.Get<int> ("tutorialState"));
		Assert.False (Obj ("tutorial1").activeSelf);
	}

	// Opens the pause menu with its buttons placed on it.
	static void Pause () {
		Play.Place ("pauseButton", 432, 288);
		Button ("ResumeButton", Obj ("pauseMenu"), 0, 80);
		Button ("SFXButton_Pause", Obj ("pauseMenu"), -100, 0);
		Button ("MusicButton_Pause", Obj ("pauseMenu"), 100, 0);
		Button ("QuitButton_Pause", Obj ("pauseMenu"), 0, -80);
		// The pause button sits at 432, 288, which At turns into screen pixels 912, 608.
		Play.Input ("tap " + Play.At (432, 288));
	}

	[Fact]
	public void Pause_stops_the_world_saves_the_toggles_and_resume_goes_on () {
		StartRun ("tutorialoff=1");
		Play.Input ("wait 1");
		Pause ();
		Assert.True (Play.Get<bool> ("gamePaused"));
		Assert.True (Obj ("pauseMenu").activeSelf);
		int score = Play.Get<int> ("score");
		Play.Input ("wait 1");
		// An unchanged score over a paused second shows the world stopped.
		Assert.Equal (score, Play.Get<int> ("score"));

		Play.Input ("tap " + Play.At (-100, 0), "tap " + Play.At (100, 0));
		Assert.True (GlobalsScript.SFXOff);
		Assert.True (GlobalsScript.MusicOff);
		Assert.Equal (0, GlobalsScript.musicSource.volume);
		Assert.Equal ("1", Play.Saved ("sfxoff"));
		Assert.Equal ("1", Play.Saved ("musicoff"));
		Assert.Equal ("homescreen-hd_button_off", Obj ("MusicPauseButton").GetComponent<SpriteRenderer> ().sprite.name);

		Play.Input ("tap " + Play.At (0, 80), "wait 1");
		Assert.False (Play.Get<bool> ("gamePaused"));
		Assert.False (Obj ("pauseMenu").activeSelf);
		Assert.True (Play.Get<int> ("score") > score);
	}

	[Fact]
	public void Pause_menu_quit_fades_to_black_and_loads_the_main_menu () {
		StartRun ("tutorialoff=1");
		Play.Input ("wait 1");
		Pause ();
		// A quarter second after quit the scene is still MainGame with the black screen over 0.4
		// opaque; half a second more loads MainMenu.
		Play.Input ("tap " + Play.At (0, -80), "wait 0.25");
		Assert.Equal ("MainGame", Application.loadedLevelName);
		Assert.True (GameObject.Find ("blackScreen").GetComponent<SpriteRenderer> ().color.a > 0.4f);
		Play.Input ("wait 0.5");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Falling_down_a_gap_with_a_new_high_score_saves_and_submits_it () {
		StartRun ("highscore=4000", "tutorialoff=1");
		// A score of 4072 set over a saved 4000 makes this run's end a new high score.
		Play.Set ("score", 4072);
		FallDownGap ();
		Assert.True (GlobalsScript.isDead);
		Assert.True (Obj ("gameOverScreen").activeSelf);
		Assert.Contains (Obj ("gameOverMsg").GetComponent<SpriteRenderer> ().sprite, GlobalsScript.gameOverMsgSpriteArray);
		int score = Play.Get<int> ("score");
		Assert.Equal (score, GlobalsScript.highScore);
		Assert.Equal (score.ToString (), Play.Saved ("highscore"));
		Assert.Equal ("Leaderboard YOUR_LEADERBOARD_ID: " + score, Board ());
		Assert.Equal (score.ToString (), Digits (GameObject.Find ("CurrentScore")));
		Assert.Equal (score.ToString (), Digits (GameObject.Find ("HighScore")));
		Assert.Equal (-121, GameObject.Find ("CurrentScore").transform.position.x);
		Assert.Equal (273, GameObject.Find ("HighScore").transform.position.x);
	}

	[Fact]
	public void Caught_by_the_monster_with_a_lower_score_keeps_the_old_high_score () {
		StartRun ("highscore=5000", "tutorialoff=1");
		Play.Input ("wait 1");
		// In the shoe module (5) the monster closes in until the shoes are tapped.
		Play.Set ("currentModule", 5);
		// In the shoe module the monster closes from 1 to 0 while no shoe is tapped, catching the
		// hero between 0.2 and 0.3 seconds.
		Play.Set ("monsterDistance", 1f);
		Play.Input ("wait 0.2");
		Assert.False (GlobalsScript.isDead);
		Play.Input ("wait 0.1");
		Assert.Equal (0, Play.Get<float> ("monsterDistance"), 0.1);
		Assert.True (GlobalsScript.isDead);
		Assert.True (Obj ("gameOverScreen").activeSelf);
		Assert.Equal (5000, GlobalsScript.highScore);
		Assert.Equal ("5000", Play.Saved ("highscore"));
		Assert.Equal ("Leaderboard YOUR_LEADERBOARD_ID: no scores", Board ());
		Assert.Equal ((Play.Get<int> ("score")).ToString (), Digits (GameObject.Find ("CurrentScore")));
		Assert.Equal (-165, GameObject.Find ("CurrentScore").transform.position.x);
		Assert.Equal ("5000", Digits (GameObject.Find ("HighScore")));
	}

	[Fact]
	public void Retry_once_the_game_over_screen_is_in_starts_a_new_run () {
		StartRun ("tutorialoff=1");
		Play.Input ("wait 1");
		FallDownGap ();
		Button ("RetryButton", Obj ("gameOverScreen"), -100, -150);
		// A tap while the game-over screen comes in does nothing yet; after 3.5 seconds the same
		// tap retries.
		Play.Input ("tap " + Play.At (-100, -150));
		Assert.True (GlobalsScript.isDead);
		Play.Input ("wait 3.5", "tap " + Play.At (-100, -150));
		Assert.False (GlobalsScript.isDead);
		Assert.False (Obj ("gameOverScreen").activeSelf);
		Assert.Equal (0, Play.Get<int> ("score"));
		Assert.Equal (new Vector3 (-320, -85, 0), Obj ("cat").transform.position);
		Play.Input ("wait 1");
		Assert.True (Play.Get<int> ("score") > 0);
	}

	[Fact]
	public void Quit_from_the_game_over_screen_shows_the_new_high_score_in_the_main_menu () {
		// A saved high score of 3 is beaten by a second of running, so quitting carries a new high
		// score into the main menu.
		StartRun ("highscore=3", "tutorialoff=1");
		Play.Input ("wait 1");
		FallDownGap ();
		Button ("QuitButton", Obj ("gameOverScreen"), 100, -150);
		Play.Input ("wait 3.5", "tap " + Play.At (100, -150), "wait 1");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// A tenth of a second lets the menu's scripts start before its digits are read.
		Play.Input ("wait 0.1");
		Assert.True (GlobalsScript.highScore > 3);
		Assert.Equal (GlobalsScript.highScore.ToString (), Digits (GameObject.Find ("HighScore")));
	}
}
