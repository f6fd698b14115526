/*
 * Plays the main game past the menu and checks the cut scene, the scrolling run and each control,
 * using simulated time and input. ToGame boots with the tutorial off, loads MainGame and stores
 * its GameScript in the static game field that the tests call. ToPlay adds a tap on skip so play
 * is already running. Tap places a scene object's collider where the object stands and taps its
 * centre, and Play.Until runs frames until a condition holds.
 */
using UnityEngine;
using Xunit;

// Jobs 8 to 10: the cut scene, running, the controls.
public class GameTests {
	/// <summary>
	/// Shared by every test here, and reassigned through ToGame at the start of each one.
	/// </summary>
	static GameScript game;

	// Boots with the tutorial off, loads MainGame after the menu and lays out what the scene file
	// would: floor tiles 960 wide, before the game's first frame.
	static void ToGame () {
		Play.Boot ("tutorialoff=1");
		Play.ToMenu ();
		Application.LoadLevel ("MainGame");
		Play.UntilLoaded ("MainGame");
		game = GameObject.Find ("GameController").GetComponent<GameScript> ();
		LayOut ();
		Play.Input ("wait 0.1");
	}

	// Before the game's first frame: floor tiles 960 wide, and random draws made repeatable.
	internal static void LayOut () {
		// A fixed seed makes the game's UnityEngine.Random draws the same on every run.
		UnityEngine.Random.generator = new System.Random (5);
		foreach (string floor in new[] { "floor_1", "floor_2" })
			GameObject.Find (floor).GetComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (960, 100, TextureFormat.ARGB4444, false), new Rect (0, 0, 960, 100), new Vector2 (0.5f, 0.5f), 1);
	}

	// The cut scene skipped: play begins half a second later.
	static void ToPlay () {
		ToGame ();
		Play.Place ("skipText", 430, -287);
		// Waiting 0.6 s leaves a margin over the half second after which play begins.
		Play.Input ("tap " + Play.At (430, -287), "wait 0.6");
	}

	static float X (GameObject o) { return o.transform.position.x; }
	static float Y (GameObject o) { return o.transform.position.y; }

	// Taps a scene object where it stands, its collider sized as the scene gives it.
	internal static void Tap (GameObject o) {
		// The collider is 80 by 80, and the tap lands on the object's position, which is its
		// centre.
		Play.Place (o.name, X (o), Y (o), 80, 80);
		Play.Input ("tap " + Play.At (X (o), Y (o)));
	}

	[Fact]
	public void Cut_scene_crashes_the_rocketship_brings_hero_and_pig_in_and_begins_play () {
		ToGame ();
		GameObject ship = GameObject.Find ("cutsceneRocketship"), ace = GameObject.Find ("ace"), rpig = GameObject.Find ("rpig");
		GameObject layer = GameObject.Find ("Foreground"), question = Play.Get<GameObject> ("cutSceneQuestionMark");
		// At 2 s the ship is on screen and the hero waits off at x -700. By 6 s the ship is gone,
		// the explosion plays and the foreground is tilted. By 13 s the tilt is undone, the hero
		// stands near x 22 and the question mark shows. By 21 s play has begun with the hero at
		// -320.
		Play.Input ("wait 2");
		Assert.InRange (ship.transform.position.y, 0, 400);
		Assert.Equal (-700, X (ace));

		Play.Input ("wait 4");
		Assert.False (ship.activeSelf);
		Assert.True (Play.Get<AudioSource> ("explosion_AudioSource").isPlaying);
		Assert.NotEqual (0, layer.transform.rotation.z);

		Play.Input ("wait 7");
		Assert.Equal (0, layer.transform.rotation.z);
		Assert.InRange (X (ace), 20, 24);
		Assert.True (X (rpig) > -700);
		Assert.True (question.activeSelf);
		Assert.False (GlobalsScript.cutSceneFinished);

		Play.Input ("wait 8");
		Assert.True (GlobalsScript.cutSceneFinished);
		Assert.False (question.activeSelf);
		Assert.True (game.gameStarted);
		Assert.True (GameObject.Find ("jumpLeftButton").activeSelf);
		Assert.Equal (-320, X (ace));
	}

	[Fact]
	public void Skip_jumps_to_the_end_of_the_cut_scene () {
		ToGame ();
		Play.Input ("wait 1");
		Assert.False (GlobalsScript.cutSceneFinished);
		Play.Place ("skipText", 430, -287);
		Play.Input ("tap " + Play.At (430, -287), "wait 0.6");
		Assert.True (GlobalsScript.cutSceneFinished);
		Assert.Null (GameObject.Find ("skipText"));
		Assert.Null (GameObject.Find ("cutsceneRocketship"));
		Assert.True (GameObject.Find ("Monstrometer").activeSelf);
	}

	[Fact]
	public void Running_pulls_modules_and_scrolls_the_world_while_score_and_sky_change () {
		ToPlay ();
		GameObject floor = GameObject.Find ("floor_1"), back = GameObject.Find ("back1_1"), moon = GameObject.Find ("moon"), sky = GameObject.Find ("backgroundGradient");
		GameObject digit = GameObject.Find ("Score").transform.Find ("ScoreDigit1").gameObject;
		float floorX = X (floor), backX = X (back), moonX = X (moon);
		Color skyColor = sky.GetComponent<SpriteRenderer> ().color;
		// module4 places flubby1 on the course, which gives an enemy whose scrolling can be
		// measured.
		game.module4 ();
		GameObject flubby = GameObject.Find ("flubby1");
		float flubbyX = X (flubby);

		string score = digit.GetComponent<SpriteRenderer> ().sprite.name;
		Play.Input ("wait 0.5");
		Assert.True (X (floor) < floorX);
		Assert.True (X (flubby) < flubbyX);
		Assert.True (X (back) < backX);
		Assert.True (X (moon) > moonX);
		Assert.NotEqual (skyColor.g, sky.GetComponent<SpriteRenderer> ().color.g);
		Assert.NotEqual (score, digit.GetComponent<SpriteRenderer> ().sprite.name);

		// Splitting on the marker gives one more piece than there are occurrences, so more than 3
		// pieces means at least 3 pulls in the ten seconds.
		string printed = Play.Printed ("wait 10");
		Assert.True (printed.Split ("PULLING:").Length > 3);
		Assert.True (Play.Get<int> ("currentModule") > 0);
		Assert.True (GameObject.Find ("Score").transform.Find ("ScoreDigit2").gameObject.activeSelf);

		// After more than six pulls diverted while module 5 waits, the next pull lays module 5 alone.
		Play.Set ("module1BugCounter", 7);
		game.PullNextModule ();
		Assert.Equal (5, Play.Get<int> ("nextModule"));
	}

	[Fact]
	public void Jump_button_lifts_the_hero_who_lands_again_and_a_swipe_from_the_slide_button_slides () {
		ToPlay ();
		GameObject ace = GameObject.Find ("ace");
		float ground = Y (ace);
		Tap (GameObject.Find ("jumpRightButton"));
		Play.Input ("wait 0.3");
		Assert.True (Y (ace) > ground + 50);
		Play.Input ("wait 2");
		Assert.Equal (ground, Y (ace), 1);
		Assert.False (Play.Get<bool> ("isJumping"));

		Play.Place ("slideButton", 0, -240, 200, 80);
		// Both drags start inside the 200-wide slide button at x -60. A 20-unit swipe is too short
		// to slide, while a 100-unit swipe slides and switches the hero's animator to ace_slide.
		Play.Input ("drag " + Play.At (-60, -240) + " " + Play.At (-40, -240));
		Assert.False (Play.Get<bool> ("isSliding"));
		Play.Input ("drag " + Play.At (-60, -240) + " " + Play.At (40, -240));
		Assert.True (Play.Get<bool> ("isSliding"));
		Assert.Equal ("ace_slide", ace.transform.Find ("aceAnim").GetComponent<Animator> ().runtimeAnimatorController.name);
	}

	[Fact]
	public void Monster_closes_in_on_the_Monstrometer_when_the_hero_is_hit () {
		ToPlay ();
		// Module 9 is laid only once readyForModule5 is set. Its chunkers is then left until it
		// has damaged the hero.
		Play.Until (() => Play.Get<bool> ("readyForModule5"));
		GameObject icon = Play.Get<GameObject> ("monsterIcon");
		float far = X (icon);
		game.module9 ();
		GameObject chunkers = GameObject.Find ("chunkers1");
		Play.Until (() => chunkers.GetComponent<EnemyScript> ().hasDamagedPlayer);
		Play.Input ("wait 0.5");
		Assert.True (Play.Get<float> ("monsterDistance") < 90);
		Assert.True (X (icon) > far + 25);
	}

	[Fact]
	public void Taps_pop_a_chunkers_in_reach_and_scare_a_grue_once_and_a_drag_flicks_the_flicky () {
		ToPlay ();
		game.module9 ();
		GameObject chunkers = GameObject.Find ("chunkers1");
		// Waiting until the chunkers has scrolled left of x 300 brings it within reach of a tap.
		// The kill leaves exactly one popzap.
		Play.Until (() => X (chunkers) < 300);
		Tap (chunkers);
		Assert.True (chunkers.GetComponent<EnemyScript> ().isDead);
		Assert.Single (Play.Get<System.Collections.ArrayList> ("popzapArray"));

		GameObject grue = Play.Get<GameObject> ("grue1");
		grue.SetActive (true);
		// Away from the pause menu's Quit, which stands at the centre without the scene file.
		grue.transform.position = new Vector3 (-100, 0, grue.transform.position.z);
		Tap (grue);
		Assert.Equal (GlobalsScript.grue2_Sprite, grue.GetComponent<SpriteRenderer> ().sprite);

		// Up and to the right, then, the flicky caught again, up and to the left: it flies up both times.
		GameObject flicky = Play.Get<GameObject> ("flicky");
		flicky.SetActive (true);
		EnemyScript state = flicky.GetComponent<EnemyScript> ();
		foreach (float fromX in new float[] { 20, 180 }) {
			// The flag and the vector are cleared before each drag so that the second flick is not
			// hidden by the first.
			state.flickyFlicked = false;
			state.flickyVector = Vector2.zero;
			Play.Place ("flicky", 100, 100);
			Play.Input ("drag " + Play.At (fromX, 20) + " " + Play.At (100, 100));
			Assert.True (state.flickyFlicked);
			// The expected vector is the drag's unit direction. From (20, 20) to (100, 100) is
			// (80, 80), about (0.707, 0.707); from x 180 it is (-80, 80), about (-0.707, 0.707).
			Assert.Equal ((100 - fromX) / 80 * 0.707, state.flickyVector.x, 0.01);
			Assert.Equal (0.707, state.flickyVector.y, 0.01);
			Play.Input ("wait 0.5");
			Assert.True (Y (flicky) > 100);
		}
	}

	[Fact]
	public void Quick_shoot_leaves_a_reticle_per_press_and_shoots_the_copterpop_under_it () {
		ToPlay ();
		GameObject copterpop = Play.Get<GameObject> ("copterpop1");
		copterpop.transform.position = new Vector3 (0, 0, 3);
		game.module6 ();
		// Quick shots only count while quickShootCounter is positive, so the taps wait until
		// module 6 has started it.
		Play.Until (() => Play.Get<float> ("quickShootCounter") > 0);
		Tap (copterpop);
		Play.Input ("tap " + Play.At (-400, 200));
		// The tap on the copterpop and the tap on empty sky each leave a reticle. The copterpop
		// stays up until the shot resolves; two seconds later it is gone, the reticles are cleared
		// and one popzap remains.
		Assert.Equal (2, Play.Get<System.Collections.ArrayList> ("reticleArray").Count);
		Assert.True (copterpop.activeSelf);

		Play.Input ("wait 2");
		Assert.False (copterpop.activeSelf);
		Assert.Empty (Play.Get<System.Collections.ArrayList> ("reticleArray"));
		Assert.Single (Play.Get<System.Collections.ArrayList> ("popzapArray"));
	}

	[Fact]
	public void Shoe_sensors_tapped_in_turn_move_the_hero_on_in_module_5_and_the_same_shoe_twice_does_nothing () {
		ToPlay ();
		game.module5 ();
		Play.Set ("currentModule", 5);
		Play.Place ("leftShoeSensor", 150, 0);
		Play.Place ("rightShoeSensor", 300, 0);
		GameObject floor = GameObject.Find ("floor_1");
		float floorX = X (floor);
		Play.Input ("tap " + Play.At (150, 0));
		// After a left tap, tapLeftShoe is false and the floor has moved 70 left. A second left
		// tap moves nothing, and only the right shoe moves the floor another 70.
		Assert.False (Play.Get<bool> ("tapLeftShoe"));
		Assert.Equal (floorX - 70, X (floor), 1.0);

		floorX = X (floor);
		Play.Input ("tap " + Play.At (150, 0));
		Assert.Equal (floorX, X (floor), 1.0);
		Play.Input ("tap " + Play.At (300, 0));
		Assert.Equal (floorX - 70, X (floor), 1.0);
	}

	[Fact]
	public void Rocket_pig_tapped_after_three_space_beans_starts_the_boost () {
		ToPlay ();
		GameObject rpig = GameObject.Find ("rpig");
		Tap (rpig);
		// With too few beans a tap leaves the counter at -1, the value it returns to when a boost
		// ends.
		Assert.Equal (-1, Play.Get<int> ("rocketPigActivatedCounter"));

		// Three beans let the tap start the boost, with the counter at 3. The hero then moves
		// ahead, and the counter later falls back to -1 with the running animation restored.
		Play.Set ("beanCounter", 3);
		Tap (rpig);
		Assert.Equal (3, Play.Get<int> ("rocketPigActivatedCounter"));
		Assert.Equal ("catBoostAction", Play.Get<string> ("currentCatAnimation"));
		Assert.Equal (0, Play.Get<float> ("monsterSpeedModifier"));
		Assert.True (GameObject.Find ("rocketPigFart").activeSelf);
		Assert.True (GameObject.Find ("pigDash19").activeSelf);
		Play.Input ("wait 0.5");
		Assert.True (X (GameObject.Find ("ace")) > -300);
		Play.Until (() => Play.Get<int> ("rocketPigActivatedCounter") == -1);
		Assert.Equal ("catRunningAction", Play.Get<string> ("currentCatAnimation"));
	}
}
