/*
 * Calls components and GameScript methods directly and checks what they change in the scene. The
 * obstacle and typer tests attach a component by hand to a scene object and call its methods. The
 * GameScript test boots into the main game, then calls StartGame, BackToMenu and the kill methods
 * in turn, using Play.Set on named game state to steer which branch each call takes.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// Job 14: components the scene attaches (ObstacleObject, TyperScript) and the public calls of
// GameScript that nothing in the code makes.
public class ComponentTests {

	[Fact]
	public void Obstacle_reset_lays_out_the_parts_of_each_module () {
		Play.Boot ();
		GameObject obstacle = GameObject.Find ("obstacle");
		obstacle.transform.position = new Vector3 (0, 7, 3);
		Transform top = obstacle.transform.Find ("obstacle_top");
		top.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.pop_Sprite;
		top.localScale = new Vector3 (100, 4000, 1);
		ObstacleObject o = obstacle.AddComponent<ObstacleObject> ();
		Play.Input ("wait 0.02"); // Start finds the parts
		Transform spike = o.obstacle_spike, acid = o.obstacle_acid, stalag = o.stalagCover, acidCover = o.acidCover;

		o.cantCollide = true;
		// cantCollide is set first so that Reset is seen clearing it. Reset(0) moves the obstacle
		// to x 280 and keeps its y and z.
		o.Reset (0);
		Assert.Equal (new Vector3 (280, 7, 3), obstacle.transform.position);
		// The top is 40 high (a 1-pixel sprite scaled 4000): y = howLow + 340 + 40 / 2 - 320.
		float howLow = top.position.y - 20 - 40 / 2f;
		// The top sits at howLow + 40, so howLow = top.y - 40. The two asserts allow only 5, 55,
		// 105, 155 or 205; for example, a top at y 145 means howLow 105.
		Assert.InRange (howLow, 4.99f, 205.01f);
		Assert.Equal (0, System.Math.IEEERemainder (howLow - 5, 50), 3);
		// Type 0 keeps the spike 800 below the top and puts the acid cover at the top's x with y
		// -530. Of the parts, only the acid stays hidden.
		Assert.Equal (top.position.y - 800, spike.position.y, 3);
		Assert.Equal (new Vector2 (top.position.x, -530), (Vector2) acidCover.position);
		Assert.Equal (top.position.x, stalag.position.x);
		Assert.True (top.renderer.enabled && spike.renderer.enabled && stalag.renderer.enabled && acidCover.renderer.enabled);
		Assert.False (acid.renderer.enabled);
		Assert.Equal (0, o.whichType);
		Assert.False (o.cantCollide);
		Assert.True (o.IsRendered ());

		o.Reset (1);
		// Type 1 puts the spike at a fixed y of 350 and shows only the spike and the stalag cover.
		Assert.Equal (350, spike.position.y);
		Assert.True (spike.renderer.enabled && stalag.renderer.enabled);
		Assert.False (top.renderer.enabled || acid.renderer.enabled || acidCover.renderer.enabled);
		Assert.Equal (1, o.whichType);

		o.Reset (2);
		Assert.Equal (new Vector2 (top.position.x, -500), (Vector2) acidCover.position);
		Assert.True (acid.renderer.enabled && acidCover.renderer.enabled);
		Assert.False (top.renderer.enabled || spike.renderer.enabled || stalag.renderer.enabled);
		Assert.Equal (2, o.whichType);
		Assert.True (o.IsRendered ());

		// A type outside 0 to 2 hides every part checked here and leaves whichType at its previous
		// value, 2, so IsRendered turns false.
		o.Reset (7);
		Assert.False (o.IsRendered () || stalag.renderer.enabled || acidCover.renderer.enabled);
		Assert.Equal (2, o.whichType);
	}

	[Fact]
	public void Typer_shows_the_text_to_type_and_the_players_input () {
		Play.Boot ();
		GameObject typerObject = GameObject.Find ("typer");
		TextMesh toType = typerObject.transform.Find ("ToType").GetComponent<TextMesh> ();
		TextMesh playerInput = typerObject.transform.Find ("PlayerInput").GetComponent<TextMesh> ();
		// The leftover text shows that adding the component clears the input mesh and fills the
		// to-type mesh at once, before any frame runs.
		playerInput.text = "left over";
		TyperScript typer = typerObject.AddComponent<TyperScript> ();
		Assert.Equal ("test", toType.text);
		Assert.Equal ("", playerInput.text);

		// Setting the field alone leaves the mesh unchanged. UpdatePlayerInput and UpdateToType
		// copy the fields into their meshes.
		typer.playerInputText = "tes";
		Assert.Equal ("", playerInput.text);
		typer.UpdatePlayerInput ();
		Assert.Equal ("tes", playerInput.text);
		typer.toTypeText = "next";
		typer.UpdateToType ();
		Assert.Equal ("next", toType.text);
	}

	[Fact]
	public void Game_start_back_to_menu_and_kills_change_what_their_code_says () {
		Play.Boot ("tutorialoff=1");
		Play.ToMenu ();
		Application.LoadLevel ("MainGame");
		Play.UntilLoaded ("MainGame");
		Play.Input ("wait 0.02");
		GameScript game = GameObject.Find ("GameController").GetComponent<GameScript> ();

		// StartGame: pause button shown, the run reset.
		GameObject cat = GameObject.Find ("ace");
		// The hero and the score are moved off their start values so that StartGame's reset to
		// (-320, -85, 0) and 0 can be seen.
		cat.transform.position = new Vector3 (100, 100, 0);
		Play.Set ("score", 120);
		Assert.Null (GameObject.Find ("pauseButton"));
		game.StartGame ();
		Assert.True (GameObject.Find ("pauseButton").activeSelf);
		Assert.Equal (new Vector3 (-320, -85, 0), cat.transform.position);
		Assert.Equal (0, Play.Get<int> ("score"));
		Assert.True (game.gameStarted);

		// BackToMenu, from the pause menu: menu renderers on, pause-menu renderers off.
		Play.Place ("pauseButton", 432, 288);
		// Tapping the pause button first sets gamePaused, so BackToMenu is seen clearing it as
		// well as gameStarted. The start button's renderer is disabled by hand to show BackToMenu
		// turning it back on.
		Play.Input ("tap " + Play.At (432, 288));
		Renderer pauseMenu = GameObject.Find ("PauseMenu").renderer;
		Renderer menuButton = GameObject.Find ("MainMenu").transform.Find ("StartButton").renderer;
		menuButton.enabled = false;
		game.BackToMenu ();
		Assert.True (menuButton.enabled);
		Assert.False (pauseMenu.enabled);
		Assert.False (game.gameStarted || Play.Get<bool> ("gamePaused"));
		Assert.Null (GameObject.Find ("pauseButton"));

		// KillJump and KillFlubby: the enemy dies; a flubby slid under in tutorial step 3 shows "great".
		GameObject great = Play.Get<GameObject> ("great");
		GameObject guy = Play.Get<GameObject> ("groundGuy1"), flubby = Play.Get<GameObject> ("flubby1");
		game.KillJump (guy);
		Assert.True (guy.GetComponent<EnemyScript> ().isDead);
		// KillJump runs before tutorialState is set, so only the flubby kill, at step 3, can be
		// what shows "great".
		Play.Set ("tutorialState", 3);
		Assert.False (great.activeSelf);
		game.KillFlubby (flubby);
		Assert.True (flubby.GetComponent<EnemyScript> ().isDead);
		Assert.Equal (1, flubby.GetComponent<EnemyScript> ().hasSlid);
		Assert.True (great.activeSelf);

		// KillCopterpop counts only while the pig's quick shot runs; then it marks the enemy.
		GameObject pop = Play.Get<GameObject> ("copterpop1");
		pop.transform.position = new Vector3 (50, 60, 2);
		// Before quickShootCounter is raised, the call leaves the enemy alive. With 100 it kills
		// the enemy and drops a reticle at the enemy's x and y, at z 0.1.
		game.KillCopterpop (pop);
		Assert.False (pop.GetComponent<EnemyScript> ().isDead);
		Play.Set ("quickShootCounter", 100f);
		game.KillCopterpop (pop);
		Assert.True (pop.GetComponent<EnemyScript> ().isDead);
		GameObject reticle = (GameObject) Play.Get<ArrayList> ("reticleArray")[0];
		Assert.Same (GlobalsScript.reticle_Sprite, reticle.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (new Vector3 (50, 60, 0.1f), reticle.transform.position);
		Assert.Same (GameObject.Find ("UI Layer").transform, reticle.transform.parent);

		// KillFlicky flicks the scene's flicky once: vector, spin sprite, sound.
		EnemyScript flicky = Play.Get<GameObject> ("flicky").GetComponent<EnemyScript> ();
		game.KillFlicky (flicky.gameObject);
		Assert.True (flicky.flickyFlicked);
		// KillFlicky sets the fixed vector (2, 2), turns the animator off in favour of the spin
		// sprite, and plays FlickySound on the flicky's own audio source.
		Assert.Equal (new Vector2 (2, 2), flicky.flickyVector);
		Transform anim = flicky.transform.Find ("flickyAnim");
		Assert.False (anim.GetComponent<Animator> ().enabled);
		Assert.Same (GlobalsScript.flickySpin_Sprite, anim.GetComponent<SpriteRenderer> ().sprite);
		Assert.Same (GlobalsScript.FlickySound, GlobalsScript.audioSource_flicky.clip);
		Assert.True (GlobalsScript.audioSource_flicky.isPlaying);
	}
}
