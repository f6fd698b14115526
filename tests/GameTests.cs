using System.Reflection;
using UnityEngine;
using Xunit;

// Jobs 8 to 10: the cut scene, running, the controls.
public class GameTests {
	static GameScript game;

	// Boots with the tutorial off, loads MainGame after the menu and lays out what the scene file
	// would: floor tiles 960 wide, before the game's first frame.
	static void ToGame () {
		Play.Boot ("tutorialoff=1");
		Play.Input ("tap 300 300");
		Play.UntilLoaded ("MainMenu");
		Application.LoadLevel ("MainGame");
		Play.UntilLoaded ("MainGame");
		UnityEngine.Random.generator = new System.Random (5);
		game = GameObject.Find ("GameController").GetComponent<GameScript> ();
		foreach (string floor in new[] { "floor_1", "floor_2" })
			GameObject.Find (floor).GetComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (960, 100, TextureFormat.ARGB4444, false), new Rect (0, 0, 960, 100), new Vector2 (0.5f, 0.5f), 1);
		Play.Input ("wait 0.1");
	}

	// The cut scene skipped: play begins half a second later.
	static void ToPlay () {
		ToGame ();
		Play.Place ("skipText", 430, -287);
		Play.Input ("tap " + Play.At (430, -287), "wait 0.6");
	}

	static FieldInfo Field (string name) { return typeof (GameScript).GetField (name, BindingFlags.Instance | BindingFlags.NonPublic); }
	static T Get<T> (string name) { return (T) Field (name).GetValue (game); }
	static void Set (string name, object value) { Field (name).SetValue (game, value); }
	static float X (GameObject o) { return o.transform.position.x; }

	[Fact]
	public void Cut_scene_crashes_the_rocketship_brings_hero_and_pig_in_and_begins_play () {
		ToGame ();
		GameObject ship = GameObject.Find ("cutsceneRocketship"), ace = GameObject.Find ("ace"), rpig = GameObject.Find ("rpig");
		GameObject layer = GameObject.Find ("Foreground"), question = Get<GameObject> ("cutSceneQuestionMark");
		Play.Input ("wait 2");
		Assert.InRange (ship.transform.position.y, 0, 400);
		Assert.Equal (-700, X (ace));

		Play.Input ("wait 4");
		Assert.False (ship.activeSelf);
		Assert.True (Get<AudioSource> ("explosion_AudioSource").isPlaying);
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

		string printed = Play.Printed ("wait 10");
		Assert.True (printed.Split ("PULLING:").Length > 3);
		Assert.True (Get<int> ("currentModule") > 0);
		Assert.True (GameObject.Find ("Score").transform.Find ("ScoreDigit2").gameObject.activeSelf);
	}
}
