/*
 * Prepares the game scene once when it starts. Scene objects are looked up by name into fields
 * that the rest of this partial class shares, and menu renderers, tutorial images and overlays are
 * hidden. The theme music is restarted, and the starting distance and tutorial state are chosen
 * from GlobalsScript flags. On-screen controls are pinned to fractions of the screen, the score
 * digit arrays are built, and ResetGame is called only after every lookup above it. The cutscene
 * positions and the HUD visibility set after ResetGame are the values in effect when Start
 * returns.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

public partial class GameScript : MonoBehaviour {



	/// <summary>
	/// Unity calls Start once, before this component's first Update. GameObject.Find returns null
	/// for a missing or inactive object, so every name below must match an active object when the
	/// scene loads.
	/// </summary>
	void Start () {

		// GlobalsScript fields are read through the class, so they are static and survive scene
		// loads. Clearing cutSceneFinished here stops a value from an earlier play of the scene
		// from carrying over.
		sceneFinished = false;
		GlobalsScript.cutSceneFinished = false;
		// GetComponent is chained straight onto Find, so a missing "ScrollObject" throws
		// NullReferenceException here rather than leaving a null field.
		scrollObjects = GameObject.Find ("ScrollObject").GetComponent<ScrollObjects> ();
		gameOverScreen = GameObject.Find ("GameOverScreen");
		bgLayer = GameObject.Find ("Background");
		backgroundGradient = GameObject.Find ("backgroundGradient");
		back1_1 = GameObject.Find ("back1_1");
		back1_2 = GameObject.Find ("back1_2");

		back2_1 = GameObject.Find ("back2_1");
		back2_2 = GameObject.Find ("back2_2");

		floorback_1 = GameObject.Find ("floorback_1");
		floorback_2 = GameObject.Find ("floorback_2");

		floor_1 = GameObject.Find ("floor_1");
		floor_2 = GameObject.Find ("floor_2");

		crystal_1 = GameObject.Find ("crystal_1");
		crystal_2 = GameObject.Find ("crystal_2");

		boulder_1 = GameObject.Find ("boulder_1");
		boulder_2 = GameObject.Find ("boulder_2");

		groundstuffs_1 = GameObject.Find ("groundstuffs_1");
		groundstuffs_2 = GameObject.Find ("groundstuffs_2");

		grue1 = GameObject.Find ("grue_1");
		grue2 = GameObject.Find ("grue_2");

		actionLayer = GameObject.Find ("Foreground");
		menuBackground = GameObject.Find ("MenuBackground");
		quitButton = GameObject.Find ("QuitButton");
		retryButton = GameObject.Find ("RetryButton");
		shareButton = GameObject.Find ("ShareButton");
		scoreButton = GameObject.Find ("HighScoreButton");
		pauseMenu = GameObject.Find ("PauseMenu");
		resumeButton = GameObject.Find ("ResumeButton");
		quitPauseButton = GameObject.Find ("QuitButton_Pause");
		menuStuff = GameObject.Find ("MenuStuff");

		SFXPauseButton = GameObject.Find ("SFXButton_Pause");
		MusicPauseButton = GameObject.Find ("MusicButton_Pause");


		// GetComponentsInChildren also returns the root object's own renderer. Turning off only
		// the renderers hides the menu art while the objects stay active, so their scripts keep
		// running and later Find calls can still reach them.
		Component[] menuStuffFaceStuff = menuStuff.GetComponentsInChildren(typeof(Renderer));
		foreach(Renderer facestuff in menuStuffFaceStuff)
		{
			facestuff.enabled = false;
		}

		
		rpig = GameObject.Find ("rpig");
		
		// Saves rpig's position as placed in the scene before rpig is moved to (-700, -84) further
		// down. After that move, rpig_position is the only record of the original spot.
		rpig_position = new Vector3 (rpig.transform.position.x, rpig.transform.position.y, rpig.transform.position.z);
		
		
		GlobalsScript.rpigY = 70.0f;
			
		cat = GameObject.Find ("ace");

		bodySensor = GameObject.Find ("bodySensor");

		monster = GameObject.Find ("slimeMonster");
		
		bean = GameObject.Find ("bean");
		rocketPigFart = GameObject.Find ("rocketPigFart");
		fartFlash = GameObject.Find ("fartFlash");
		// Only x and y are reset to the origin; z is kept, so the sprite keeps its depth.
		fartFlash.transform.position = new Vector3(0, 0, fartFlash.transform.position.z);

		rocketship = GameObject.Find ("rocketship");
		
		gap1 = GameObject.Find ("gap1");
		gap2 = GameObject.Find ("gap2");
		
		shoeIcon = GameObject.Find ("shoeIcon");
		shoeTapIcon = GameObject.Find ("shoeTapIcon");
		// These fields keep the BoxCollider2D components rather than the GameObjects. A sensor
		// without that component leaves the field null.
		leftShoeSensor = GameObject.Find ("leftShoeSensor").GetComponent<BoxCollider2D>();
		rightShoeSensor = GameObject.Find ("rightShoeSensor").GetComponent<BoxCollider2D>();
		monsterIcon = GameObject.Find ("monsterIcon");
		theMeter = GameObject.Find ("theMeter");
		great = GameObject.Find ("great");
		skipText = GameObject.Find ("skipText");
		cutSceneQuestionMark = GameObject.Find ("questionMark");
		cutSceneExclamation = GameObject.Find ("exclamationMark");
		cutsceneRocketship = GameObject.Find ("cutsceneRocketship");
		flicky = GameObject.Find ("flicky");

		flickWarning = GameObject.Find ("flickWarning");

		stars = GameObject.Find ("stars");
		deadSky = GameObject.Find ("deadSky");
		gameOverMsg = GameObject.Find ("gameOverMessage");
		pauseButton = GameObject.Find ("pauseButton");



		//**** background stuff
		flubby1 = GameObject.Find ("flubby1");
		flubby2 = GameObject.Find ("flubby2");

		copterpop1 = GameObject.Find ("copterpop1");
		copterpop2 = GameObject.Find ("copterpop2");
		copterpop3 = GameObject.Find ("copterpop3");
		copterpop4 = GameObject.Find ("copterpop4");
		copterpop5 = GameObject.Find ("copterpop5");
		// The array slots hold the same references as copterpop1 to copterpop5, so a change made
		// through either path affects the same object.
		copterpopArray = new GameObject[5];
		copterpopArray [0] = copterpop1;
		copterpopArray [1] = copterpop2;
		copterpopArray [2] = copterpop3;
		copterpopArray [3] = copterpop4;
		copterpopArray [4] = copterpop5;




		groundGuy1 = GameObject.Find ("groundGuy1");
		groundGuy2 = GameObject.Find ("groundGuy2");
		groundGuy3 = GameObject.Find ("groundGuy3");
		groundGuy4 = GameObject.Find ("groundGuy4");
		groundGuy5 = GameObject.Find ("groundGuy5");
		groundGuy6 = GameObject.Find ("groundGuy6");
		groundGuy7 = GameObject.Find ("groundGuy7");
		groundGuy8 = GameObject.Find ("groundGuy8");



		chunkers1 = GameObject.Find ("chunkers1");
		chunkers2 = GameObject.Find ("chunkers2");
		chunkers3 = GameObject.Find ("chunkers3");
		chunkers4 = GameObject.Find ("chunkers4");
		chunkers5 = GameObject.Find ("chunkers5");
		// Built like copterpopArray: five slots that alias chunkers1 to chunkers5, indices 0 to 4.
		chunkersArray = new GameObject[5];
		chunkersArray [0] = chunkers1;
		chunkersArray [1] = chunkers2;
		chunkersArray [2] = chunkers3;
		chunkersArray [3] = chunkers4;
		chunkersArray[4] = chunkers5;

		volcano1 = GameObject.Find ("volcano_1");
		magma1 = GameObject.Find ("magma_1");

		volcano2 = GameObject.Find ("volcano_2");
		magma2 = GameObject.Find ("magma_2");

		eyebros1 = GameObject.Find ("eyebros1");
		eyebros2 = GameObject.Find ("eyebros2");
		// Transform.Find searches only under the given parent. Both eyebros objects have children
		// named "eyebro1" and "eyebro2", so a scene-wide GameObject.Find could not tell them
		// apart.
		eyebro1_1 = eyebros1.transform.Find ("eyebro1").gameObject;
		eyebro1_2 = eyebros1.transform.Find ("eyebro2").gameObject;
		eyebro2_1 = eyebros2.transform.Find ("eyebro1").gameObject;
		eyebro2_2 = eyebros2.transform.Find ("eyebro2").gameObject;

		// Both lists start empty each time Start runs, and they are separate instances.
		popzapArray = new ArrayList ();
		popzapArray_ToRemove = new ArrayList ();





		mountain1 = GameObject.Find ("mountain1");
		mountain2 = GameObject.Find ("mountain2");
		mountain3 = GameObject.Find ("mountain3");

		cloud1 = GameObject.Find ("cloud_1");
		cloud2 = GameObject.Find ("cloud_2");

		wisp1 = GameObject.Find ("wisp_1");
		wisp2 = GameObject.Find ("wisp_2");

		hill1 = GameObject.Find ("hill_1");
		hill2 = GameObject.Find ("hill_2");

		building1 = GameObject.Find ("station");
		building2 = GameObject.Find ("station_blk");

		moon = GameObject.Find ("moon");



		chunkersTapWarning1 = GameObject.Find ("chunkersTapWarning1");
		chunkersTapWarning2 = GameObject.Find ("chunkersTapWarning2");
		copterpopTapWarning = GameObject.Find ("copterpopTapWarning");
		slideWarning = GameObject.Find ("slideWarning");
		jumpWarning = GameObject.Find ("jumpWarning");




		backgroundFlubby = GameObject.Find ("backgroundFlubby");



		pigDash1 = GameObject.Find ("pigDash1");
		pigDash2 = GameObject.Find ("pigDash2");


		// Slots 0 and 1 hold the same objects as pigDash1 and pigDash2 above, because Find returns
		// the same object when given the same name.
		pigDashArray = new GameObject[19];
		pigDashArray[0] = GameObject.Find ("pigDash1");
		pigDashArray[1] = GameObject.Find ("pigDash2");
		pigDashArray[2] = GameObject.Find ("pigDash3");
		pigDashArray[3] = GameObject.Find ("pigDash4");
		pigDashArray[4] = GameObject.Find ("pigDash5");
		pigDashArray[5] = GameObject.Find ("pigDash6");
		pigDashArray[6] = GameObject.Find ("pigDash7");
		pigDashArray[7] = GameObject.Find ("pigDash8");
		pigDashArray[8] = GameObject.Find ("pigDash9");
		pigDashArray[9] = GameObject.Find ("pigDash10");
		// The array has 19 slots, so the valid indices are 0 to 18.
		pigDashArray[10] = GameObject.Find ("pigDash11");
		pigDashArray[11] = GameObject.Find ("pigDash12");
		pigDashArray[12] = GameObject.Find ("pigDash13");
		pigDashArray[13] = GameObject.Find ("pigDash14");
		pigDashArray[14] = GameObject.Find ("pigDash15");
		pigDashArray[15] = GameObject.Find ("pigDash16");
		pigDashArray[16] = GameObject.Find ("pigDash17");
		pigDashArray[17] = GameObject.Find ("pigDash18");
		pigDashArray[18] = GameObject.Find ("pigDash19");






		letterbox1 = GameObject.Find ("letterbox1");
		letterbox2 = GameObject.Find ("letterbox2");
		


		// The tutorial images are looked up while still active and only deactivated further down.
		// GameObject.Find skips inactive objects, so reversing that order would leave these fields
		// null.
		tutorial1 = GameObject.Find ("tutorial1");
		tutorial2 = GameObject.Find ("tutorial2");
		tutorial3 = GameObject.Find ("tutorial3");
		tutorial4 = GameObject.Find ("tutorial4");
		tutorial5 = GameObject.Find ("tutorial5");
		tutorial6 = GameObject.Find ("tutorial6");
		tutorial7 = GameObject.Find ("tutorial7");
		tutorial8 = GameObject.Find ("tutorial8");
		tutorial9 = GameObject.Find ("tutorial9");
		tutorial10 = GameObject.Find ("tutorial10");
		tutorial11 = GameObject.Find ("tutorial11");
		tutorial12 = GameObject.Find ("tutorial12");
		tutorial13 = GameObject.Find ("tutorial13");
		tutorial14 = GameObject.Find ("tutorial14");
		tutorial15 = GameObject.Find ("tutorial15");
		tutorial16 = GameObject.Find ("tutorial16");
		tutorial17 = GameObject.Find ("tutorial17");
		tutorialWord = GameObject.Find ("tutorialWord");

		blackBehindScreen = GameObject.Find ("blackBehindScreen");

		rpigTapWarning = GameObject.Find ("rpigTapWarning");


		// hide the tutorial images.
		tutorial1.SetActive (false);
		// Each SetActive(false) here needs the matching Find above to have succeeded, or it
		// throws.
		tutorial2.SetActive (false);
		tutorial3.SetActive (false);
		tutorial4.SetActive (false);
		tutorial5.SetActive (false);
		tutorial6.SetActive (false);
		tutorial7.SetActive (false);
		tutorial8.SetActive (false);
		tutorial9.SetActive (false);
		tutorial10.SetActive (false);
		tutorial11.SetActive (false);
		tutorial12.SetActive (false);
		tutorial13.SetActive (false);
		tutorial14.SetActive (false);
		tutorial15.SetActive (false);
		tutorial16.SetActive (false);
		tutorial17.SetActive (false);
		tutorialWord.SetActive (false);
		blackBehindScreen.SetActive (false);
		rpigTapWarning.SetActive(false);




		// The theme is stopped and replayed even if it was already playing, so it always starts
		// from its beginning with looping on.
		GlobalsScript.musicSource.Stop();
		GlobalsScript.musicSource.clip = GlobalsScript.GameThemeSound;
		GlobalsScript.musicSource.loop = true;
		GlobalsScript.musicSource.Play();

		// When MusicOff is set, the source still plays at volume 0 instead of being stopped.
		if (!GlobalsScript.MusicOff) {
			GlobalsScript.musicSource.volume = 0.5f;
		}else {
			GlobalsScript.musicSource.volume = 0.0f;
		}

		// In aceMode the run starts at distance 3000 and all five warning flags are marked done.
		// In the other case only distance is reset, and the flags keep whatever values they
		// already had.
		if(GlobalsScript.aceMode)
		{
			distance = 3000;
			chunkersTapWarningDone = true;
			flickWarningDone = true;
			copterpopTapWarningDone = true;
			jumpGapWarningDone = true;
			rpigTapWarningDone = true;
		}
		else
		{
			distance = 0;
		}
		
		// aceMode takes precedence: with both tutorialOn and aceMode set, the else branch runs and
		// the tutorial is not started.
		if(GlobalsScript.tutorialOn && !GlobalsScript.aceMode)
		{
			// The tutorial path also sets monsterDistance to 100; the else branch leaves
			// monsterDistance untouched.
			tutorialState = TUTORIAL_THIS_IS_ACE;
			monsterDistance = 100.0f;
		}
		else
		{
			// hide the tutorial stuff
			tutorialState = 19;
		}


		// adjusting the position of the on-screen controls on different platforms.

		float originalZP = pauseButton.transform.position.z;
		// The screen point is converted to world space at the near clip plane. The next line then
		// puts back the z saved above, so only x and y change and the button keeps its draw depth.
		// For example, on a 1920x1080 screen this targets pixel (1824, 1026).
		pauseButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.95f, Screen.height * 0.95f, Camera.main.nearClipPlane));
		pauseButton.transform.position = new Vector3(pauseButton.transform.position.x, pauseButton.transform.position.y, originalZP);


		jumpLeftButton = GameObject.Find ("jumpLeftButton");
		float originalZjL = jumpLeftButton.transform.position.z;
		// The same three steps as the pause button. On a 1920x1080 screen the left jump button
		// targets pixel (153.6, 135), and the right one targets (1766.4, 135).
		jumpLeftButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.08f, Screen.height * 0.125f, Camera.main.nearClipPlane));
		jumpLeftButton.transform.position = new Vector3(jumpLeftButton.transform.position.x, jumpLeftButton.transform.position.y, originalZjL);
		jumpRightButton = GameObject.Find ("jumpRightButton");
		float originalZjR = jumpRightButton.transform.position.z;
		jumpRightButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.92f, Screen.height * 0.125f, Camera.main.nearClipPlane));
		jumpRightButton.transform.position = new Vector3(jumpRightButton.transform.position.x, jumpRightButton.transform.position.y, originalZjR);

		slideButton = GameObject.Find ("slideButton");
		float originalZs = slideButton.transform.position.z;
		// The slide button sits at horizontal centre, at the same height fraction (0.125) as both
		// jump buttons.
		slideButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3((Screen.width * 0.5f), Screen.height * 0.125f, Camera.main.nearClipPlane));
		slideButton.transform.position = new Vector3(slideButton.transform.position.x, slideButton.transform.position.y, originalZs);

		monstrometer = GameObject.Find ("Monstrometer");
		float originalZm = monstrometer.transform.position.z;
		// The meter is placed at the top centre: half the width and 0.925 of the height.
		monstrometer.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, Screen.height * 0.925f, Camera.main.nearClipPlane));
		monstrometer.transform.position = new Vector3(monstrometer.transform.position.x, monstrometer.transform.position.y, originalZm);

		
		blackScreen = GameObject.Find ("blackScreen");
		blackScreen.transform.position = new Vector3(0.0f, 0.0f, blackScreen.transform.position.z);
		// A white, fully opaque tint draws the sprite in its own colours at full alpha, so the
		// black screen starts out covering the view.
		blackScreen.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

		pauseBlackScreen = GameObject.Find ("pauseBlackScreen");
		pauseBlackScreen.transform.position = new Vector3(0.0f, 0.0f, pauseBlackScreen.transform.position.z);
		// Found and placed before it is deactivated, since Find could not locate it afterwards.
		// The same order is used for whiteScreen, pauseMenu and screenFlash below.
		pauseBlackScreen.SetActive(false);

		whiteScreen = GameObject.Find ("whiteScreen");
		whiteScreen.transform.position = new Vector3(0.0f, 0.0f, whiteScreen.transform.position.z);
		whiteScreen.SetActive(false);


		pauseMenu.transform.position = new Vector3(0.0f, 0.0f, pauseMenu.transform.position.z);
		pauseMenu.SetActive(false);
		screenFlash = GameObject.Find ("screenFlash");
		// Unlike the other overlays, screenFlash also has its z forced to 0.
		screenFlash.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		screenFlash.SetActive(false);

		Sprite[] theSpriteMe = Resources.LoadAll<Sprite>("Textures");
		theSpriteMe = null;

		// score initialization stuff
		
		scoreObject = GameObject.Find ("Score");
		
		// Digits are stored in the order ScoreDigit1 to ScoreDigit5 at indices 0 to 4.
		// Transform.Find is used because all three score objects have children with these same
		// names.
		scoreArray = new GameObject[5];
		scoreArray [0] = scoreObject.transform.Find ("ScoreDigit1").gameObject;
		scoreArray [1] = scoreObject.transform.Find ("ScoreDigit2").gameObject;
		scoreArray [2] = scoreObject.transform.Find ("ScoreDigit3").gameObject;
		scoreArray [3] = scoreObject.transform.Find ("ScoreDigit4").gameObject;
		scoreArray [4] = scoreObject.transform.Find ("ScoreDigit5").gameObject;
		
		
		scoreM = GameObject.Find ("ScoreM");
		
		
		score = 0;
		
		
		// Passes the freshly zeroed score together with the five digit objects of the in-game
		// score.
		SetScore (score, scoreArray);
		

		currentScoreArray = new GameObject[5];
		currentScoreObject = GameObject.Find ("CurrentScore");
		currentScoreArray [0] = currentScoreObject.transform.Find ("ScoreDigit1").gameObject;
		currentScoreArray [1] = currentScoreObject.transform.Find ("ScoreDigit2").gameObject;
		currentScoreArray [2] = currentScoreObject.transform.Find ("ScoreDigit3").gameObject;
		currentScoreArray [3] = currentScoreObject.transform.Find ("ScoreDigit4").gameObject;
		currentScoreArray [4] = currentScoreObject.transform.Find ("ScoreDigit5").gameObject;
		
		
		
		highScoreArray = new GameObject[5];
		highScoreObject = GameObject.Find ("HighScore");
		highScoreArray [0] = highScoreObject.transform.Find ("ScoreDigit1").gameObject;
		highScoreArray [1] = highScoreObject.transform.Find ("ScoreDigit2").gameObject;
		highScoreArray [2] = highScoreObject.transform.Find ("ScoreDigit3").gameObject;
		highScoreArray [3] = highScoreObject.transform.Find ("ScoreDigit4").gameObject;
		highScoreArray [4] = highScoreObject.transform.Find ("ScoreDigit5").gameObject;
		
		currentScoreWord = GameObject.Find ("currentScoreWord");
		highScoreWord = GameObject.Find ("highScoreWord");
		

		// Both arrays have a fixed length of ten, so any index outside 0 to 9 throws
		// IndexOutOfRangeException.
		touchDownArray = new Vector2[10];
		hasSwipedArray = new bool[10];
		copterpopTouchArray = new ArrayList(); 
		reticleArray = new ArrayList ();

		// AddComponent attaches two new AudioSources to this object. They are kept only through
		// these fields.
		rocketshipDown_AudioSource = gameObject.AddComponent<AudioSource>();
		explosion_AudioSource = gameObject.AddComponent<AudioSource>();

		
		
		
		
		
		
		
		// Runs after every lookup above has assigned its field.
		ResetGame ();
		
		// Both characters are placed at the same point, overriding any position ResetGame may have
		// set. rpig's scene position survives only in rpig_position.
		cat.transform.position = new Vector3 (-700, -84, cat.transform.position.z);
		rpig.transform.position = new Vector3 (-700, -84, rpig.transform.position.z);
		cutsceneRocketship.transform.position = new Vector3 (250, 420, cutsceneRocketship.transform.position.z);
		cutSceneExclamation.SetActive (false);
		cutSceneQuestionMark.SetActive (false);
		// The controls were positioned before being hidden, so they appear at their computed spots
		// once they are reactivated.
		jumpLeftButton.SetActive(false);
		jumpRightButton.SetActive(false);
		slideButton.SetActive(false);
		monstrometer.SetActive(false);
		scoreObject.SetActive(false);
		pauseButton.SetActive(false);

		
		// init sprites



		tutorial1.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial1_Sprite;
		// The tutorial sprites come from static GlobalsScript fields, so a null sprite there
		// leaves that renderer showing nothing.
		tutorial2.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial2_Sprite;
		tutorial3.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial3_Sprite;
		tutorial4.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial4_Sprite;
		tutorial5.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial5_Sprite;
		tutorial6.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial6_Sprite;
		tutorial7.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial7_Sprite;
		tutorial8.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial8_Sprite;
		tutorial9.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial9_Sprite;
		tutorial10.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial10_Sprite;
		tutorial11.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial11_Sprite;
		tutorial12.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial12_Sprite;
		tutorial13.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial13_Sprite;
		tutorial14.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial14_Sprite;
		tutorial15.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial15_Sprite;
		tutorial16.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial16_Sprite;
		tutorial17.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorial17_Sprite;
		tutorialWord.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tutorialWord_Sprite;



		// tap2Warning_Sprite is shared by three warning objects, and quitButton_Sprite below is
		// shared by both quit buttons.
		jumpWarning.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.gapWarning_Sprite;
		flickWarning.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.flickWarning_Sprite;
		slideWarning.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.slideWarning_Sprite;
		rpigTapWarning.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tapWarning_Sprite;
		copterpopTapWarning.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tap2Warning_Sprite;
		chunkersTapWarning1.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tap2Warning_Sprite;
		chunkersTapWarning2.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.tap2Warning_Sprite;

		slideButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.slideButton_Sprite;

		jumpLeftButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.jumpLeftButton_Sprite;
		jumpRightButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.jumpRightButton_Sprite;
		retryButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.retryButton_Sprite;
		quitButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.quitButton_Sprite;
		quitPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.quitButton_Sprite;
		resumeButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.resumeButton_Sprite;


		highScoreWord.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.highScoreWords_Sprite;
		currentScoreWord.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.currentScoreWords_Sprite;

		// The shoe tap icon starts with the left-hand variant of its sprite.
		shoeTapIcon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.shoeTapL_Sprite;



		skipText.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.skip_Sprite;

		// Only the x of the skip text depends on the device language: 413 for Japanese, 430
		// otherwise. The y of -287 and the original z are the same in both cases.
		if (Application.systemLanguage == SystemLanguage.Japanese) {
			skipText.transform.position = new Vector3 (413, -287, skipText.transform.position.z);
		}else {
			skipText.transform.position = new Vector3 (430, -287, skipText.transform.position.z);
		}




	}

	
	
	

}
