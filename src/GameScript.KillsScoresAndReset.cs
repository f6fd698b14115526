/*
 * Handles what happens when the player defeats an enemy, draws scores as rows of digit sprites,
 * and returns to the menu or resets everything for a new run. The kill methods set death flags on
 * an EnemyScript, play sounds, and in the tutorial show a one-time "great" popup. Scores are drawn
 * by SetScore, and UpdateScore and DisplayGameOverScores both call it. StartGame calls ResetGame,
 * which runs InitializeVars first and then ResetEnvironment, so fields set later in ResetGame
 * (tutorialState, the warning flags, distance) override the defaults. BackToMenu shares
 * ResetEnvironment with ResetGame.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;


public partial class GameScript : MonoBehaviour
{
	//Obstacles
	public void KillJump(GameObject g)
	{
		// Set the enemy script's isDead flag to begin the enemy death animation.
		g.GetComponent<EnemyScript>().isDead = true;
	}
	/// <summary>
	/// Marks the enemy dead and records the slide on it. The tutorial popup shows at most once per
	/// step because greatDisplayedForThisStep stays true until InitializeVars clears it.
	/// </summary>
	public void KillFlubby(GameObject g)
	{
		// Set the enemy script's isDead flag to begin the enemy death animation.
		g.GetComponent<EnemyScript>().isDead = true;
		// hasSlid is an int on EnemyScript and is set to 1 here, at the same moment as isDead.
		g.GetComponent<EnemyScript>().hasSlid = 1;
		
		// In the tutorial, when slide is completed, display great popup
		if(tutorialState == TUTORIAL_HERE_COMES_FLUBBY && !greatDisplayedForThisStep)
		{
			DisplayGreat();
			// Setting this flag stops a second great popup if another flubby is killed during the
			// same tutorial step.
			greatDisplayedForThisStep = true;	
		}
	}
	/// <summary>
	/// Only acts while quickShootCounter is above zero. Otherwise the call does nothing and the
	/// copterpop stays alive. A hit stores its position in copterpopTouchArray and adds a reticle
	/// sprite to reticleArray.
	/// </summary>
	public void KillCopterpop(GameObject g)
	{
		//if pig has fired rocket very recently
		if(quickShootCounter > 0)
		{
			// Only x and y are kept; the enemy's depth is dropped.
			copterpopTouchArray.Add(new Vector2(g.transform.position.x, g.transform.position.y));
			
			//creates a new reticle on the popup for visual confirmation of pig firing
			GameObject reticle = new GameObject();
			// The reticle is built from scratch here, not taken from a prefab, so its sprite and
			// material must both be set by hand.
			reticle.AddComponent<SpriteRenderer>();
			reticle.GetComponent<SpriteRenderer>().sprite = GlobalsScript.reticle_Sprite;
			reticle.GetComponent<SpriteRenderer>().material = GlobalsScript.generic2DMaterial;
			// GameObject.Find searches the scene by name on every hit and returns null if no "UI
			// Layer" exists, in which case reading .transform throws.
			reticle.transform.parent = GameObject.Find("UI Layer").transform;
			// localScale is relative to the UI Layer parent, while the position on the next line
			// is given in world space.
			reticle.transform.localScale = new Vector3(100, 100, 1);
			// z is fixed at 0.1 whatever depth the enemy has.
			reticle.transform.position = new Vector3(g.transform.position.x, g.transform.position.y, 0.1f);
			// Kept in reticleArray so the reticle can be reached again after this method returns.
			reticleArray.Add(reticle);
			
			// Play the hit sound.
			if(!GlobalsScript.SFXOff)
			{
				// PlayOneShot lets several quick hits overlap instead of cutting each other off.
				GlobalsScript.audio.PlayOneShot(GlobalsScript.ReticleSound);
			}
			
			// Set the enemy script's isDead flag to begin the enemy death animation.
			g.GetComponent<EnemyScript>().isDead = true;
			
			// In the tutorial, when the copterpop is shot, display great popup
			if(tutorialState == TUTORIAL_THESE_ARE_COPTERPOPS && tutorial4Counter == 2 && !greatDisplayedForThisStep)
			{
				// The tutorial is unpaused even when the enemy is off-screen; only the popup
				// depends on visibility.
				pauseTutorial = false;
		
				// Only display a great if the enemy is on-screen.
				if(g.activeInHierarchy)
				{
					// activeInHierarchy is false if this object or any parent is inactive, so no
					// popup shows for hidden enemies.
					DisplayGreat();
					greatDisplayedForThisStep = true;	
				}
			}
		}
	}
	/// <summary>
	/// Works on the flicky field, not on the passed object g. A flick only counts once and only if
	/// flicky has not already damaged the player.
	/// </summary>
	public void KillFlicky(GameObject g)
	{
		if(!flicky.GetComponent<EnemyScript>().flickyFlicked &&
			!flicky.GetComponent<EnemyScript>().hasDamagedPlayer)
		{
			flicky.GetComponent<EnemyScript>().flickyFlicked = true;
			// Sets flickyVector to (2,2) on the enemy script at the moment of the flick.
			flicky.GetComponent<EnemyScript>().flickyVector = new Vector2(2,2);
			//Check for/play sfx
				if(!GlobalsScript.SFXOff)
				{
					// Both branches end up playing the clip that matches flickyState. If a clip is
					// already playing, it is stopped first so the new one starts from the
					// beginning.
					if(!GlobalsScript.audioSource_flicky.isPlaying)
					{
						// flickyState 1 selects the red clip; any other value uses the normal one.
						if(flicky.GetComponent<EnemyScript>().flickyState == 1)
						{
							GlobalsScript.audioSource_flicky.clip = GlobalsScript.RedFlickySound;
							GlobalsScript.audioSource_flicky.Play();	
						} else
						{
							GlobalsScript.audioSource_flicky.clip = GlobalsScript.FlickySound;
							GlobalsScript.audioSource_flicky.Play();	
						}
					} else
					{
						// Stop is called before the clip is swapped so the source restarts instead
						// of carrying on with the old sound.
						GlobalsScript.audioSource_flicky.Stop();
						if(flicky.GetComponent<EnemyScript>().flickyState == 1)
						{
							GlobalsScript.audioSource_flicky.clip = GlobalsScript.RedFlickySound;
							GlobalsScript.audioSource_flicky.Play();	
						} else
						{
							GlobalsScript.audioSource_flicky.clip = GlobalsScript.FlickySound;
							GlobalsScript.audioSource_flicky.Play();	
						}
					}
				}
			//Animation stuffs
			flicky.transform.Find("flickyAnim").gameObject.GetComponent<Animator>().enabled = false;
			// The Animator is disabled just above so the spin sprite set here is not replaced by
			// the animation on the next frame.
			if(flicky.GetComponent<EnemyScript>().flickyState == 1)
			{
				flicky.transform.Find("flickyAnim").gameObject.GetComponent<SpriteRenderer>().sprite = GlobalsScript.flickyAngrySpin_Sprite;	
			}else
			{
				flicky.transform.Find("flickyAnim").gameObject.GetComponent<SpriteRenderer>().sprite = GlobalsScript.flickySpin_Sprite;			
			}
		}
	}
	/// <summary>
	/// Builds a pop object with a sprite, an EnemyScript whose chunkersState is 0, and full
	/// transparency (alpha 0). It stays invisible until a caller changes its color. The caller owns
	/// the returned object; objects held in popzapArray are destroyed by ResetGame.
	/// </summary>
	public GameObject AddPop()
	{
		GameObject newPop = new GameObject();
		newPop.AddComponent<SpriteRenderer>();
		newPop.GetComponent<SpriteRenderer>().sprite = GlobalsScript.pop_Sprite;
		newPop.GetComponent<SpriteRenderer>().material = GlobalsScript.generic2DMaterial;
		newPop.AddComponent<EnemyScript>();
		newPop.GetComponent<EnemyScript>().chunkersState = 0;
		// Color (1,1,1,0) keeps the sprite's own colors but makes it fully transparent.
		newPop.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		newPop.transform.localScale = new Vector3(30, 30, 1);
		return newPop;
	}
	/// <summary>
	/// Same as AddPop except for the sprite, so any change to one usually belongs in both.
	/// </summary>
	public GameObject AddZap()
	{
		GameObject newZap = new GameObject();
		newZap.AddComponent<SpriteRenderer>();
		newZap.GetComponent<SpriteRenderer>().sprite = GlobalsScript.zap_Sprite;
		newZap.GetComponent<SpriteRenderer>().material = GlobalsScript.generic2DMaterial;
		newZap.AddComponent<EnemyScript>();
		newZap.GetComponent<EnemyScript>().chunkersState = 0;
		newZap.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		newZap.transform.localScale = new Vector3(30, 30, 1);
		return newZap;
	}
	

	// Quits the game, goes back to menu
	public void BackToMenu()
	{
		// gameStarted is cleared before ResetEnvironment runs.
		gameStarted = false;
		ResetEnvironment();
		// Menus are shown and hidden by toggling their renderers, not by SetActive, so the menu
		// objects stay active either way. Find throws if "MainMenu" is absent.
		Component[] rArray = GameObject.Find("MainMenu").GetComponentsInChildren(typeof(Renderer));
		foreach(Renderer r in rArray)
		{
			r.enabled = true;
		}
		// Hides every renderer under PauseMenu, including nested children.
		rArray = GameObject.Find("PauseMenu").GetComponentsInChildren(typeof(Renderer));
		foreach(Renderer r in rArray)
		{
			r.enabled = false;
		}
		gamePaused = false;
		menuBackground.SetActive(false);
		// Puts the pig back in its idle state and lowers the rocket pig, the same values ResetGame
		// sets.
		GlobalsScript.pigIdle = true;
		GlobalsScript.rpigUp = false;
		pauseButton.SetActive(false);
	}
	
	// Core function to update the score (called every frame)
	private void UpdateScore(int _score, int _displayedScore, GameObject[] _scoreArray)
	{		
		// SetScore hides and rebuilds every digit, so skipping it when the values already match
		// avoids redoing that sprite work each frame.
		if(_score != _displayedScore)
		{
			SetScore(_score, _scoreArray);
			_displayedScore = _score;
		}
	}


	// Core function to display scores for Game Over menu, inc. current score and high score
	private void DisplayGameOverScores()
	{
		//Start of currentScore code
		SetScore(score, currentScoreArray);
		
		//Math to position the numbers to left of center
		if(score < 10)
		{
			// Each extra digit moves the row 22 units right: -187, -165, -143, -121, then
			// CURRENTSCORE_X for five digits. For example, a score of 42 places it at -165. Scores
			// of 100000 or more leave the position unchanged.
			currentScoreObject.transform.position = new Vector3(-187, currentScoreObject.transform.position.y, currentScoreObject.transform.position.z);
		}else if(score < 100)
		{
			currentScoreObject.transform.position = new Vector3(-165, currentScoreObject.transform.position.y, currentScoreObject.transform.position.z);
		}else if(score < 1000)
		{
			currentScoreObject.transform.position = new Vector3(-143, currentScoreObject.transform.position.y, currentScoreObject.transform.position.z);
		}else if(score < 10000)
		{
			currentScoreObject.transform.position = new Vector3(-121, currentScoreObject.transform.position.y, currentScoreObject.transform.position.z);
		}else if(score < 100000)
		{
			currentScoreObject.transform.position = new Vector3(CURRENTSCORE_X, currentScoreObject.transform.position.y, currentScoreObject.transform.position.z);
		}
		//End of currentScore Code
		
		//Start of highScore Code - immediately jumps to high score, no counting.
		SetScore(GlobalsScript.highScore, highScoreArray);
		
		//Math to position the numbers to right of center
		if(GlobalsScript.highScore < 10)
		{
			// Same 22-unit steps as the current score, starting at 207: 207, 229, 251, 273, then
			// HIGHSCORE_X for five digits.
			highScoreObject.transform.position = new Vector3(207, highScoreObject.transform.position.y, highScoreObject.transform.position.z);
		}else if(GlobalsScript.highScore < 100)
		{
			highScoreObject.transform.position = new Vector3(229, highScoreObject.transform.position.y, highScoreObject.transform.position.z);
		}else if(GlobalsScript.highScore < 1000)
		{
			highScoreObject.transform.position = new Vector3(251, highScoreObject.transform.position.y, highScoreObject.transform.position.z);
		}else if(GlobalsScript.highScore < 10000)
		{
			highScoreObject.transform.position = new Vector3(273, highScoreObject.transform.position.y, highScoreObject.transform.position.z);
		}else if(GlobalsScript.highScore < 100000)
		{
			highScoreObject.transform.position = new Vector3(HIGHSCORE_X, highScoreObject.transform.position.y, highScoreObject.transform.position.z);
		}
		//end of highScore code
	}
	
	// Sets the score to a score input, and a GameObject[] input (current, or hi score)
	private void SetScore(int _score, GameObject[] _scoreArray)
	{
		// Every digit is hidden first so leftover digits from a longer earlier number don't stay
		// visible. Index 0 is the ones digit and index 4 the ten-thousands digit, so five-digit
		// scores need an array of at least five entries. A score of 100000 or more matches no
		// branch and leaves all digits hidden.
		for (int i = 0;i < _scoreArray.Length; i ++)
		{
			//Reset all score sprites
			_scoreArray[i].SetActive(false);
		}
		
		//One digit
		if(_score < 10)
		{
			_scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(_score);
			_scoreArray[0].SetActive(true);
		}
		//Two digit
		else if(_score < 100)
		{
			// The division is integer division, so it already drops the remainder before
			// FloorToInt. For example, 47 gives 47/10 = 4 at index 1 and 47%10 = 7 at index 0.
			_scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score/10));
			_scoreArray[1].SetActive(true);
			_scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score%10));
			_scoreArray[0].SetActive(true);
		}
		//Three digit
		else if(_score < 1000)
		{
			_scoreArray[2].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score/100));
			_scoreArray[2].SetActive(true);
			// For example, 365 gives 365/100 = 3, (365%100)/10 = 65/10 = 6 and 365%10 = 5.
			_scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score%100)/10));
			_scoreArray[1].SetActive(true);
			_scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score%10));
			_scoreArray[0].SetActive(true);
		}
		//Four digit
		else if(_score < 10000)
		{
			// For example, 4821 gives 4, then 821/100 = 8, then 21/10 = 2, then 1.
			_scoreArray[3].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score/1000));
			_scoreArray[3].SetActive(true);
			_scoreArray[2].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score%1000)/100));
			_scoreArray[2].SetActive(true);
			_scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score%100)/10));
			_scoreArray[1].SetActive(true);
			_scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score%10));
			_scoreArray[0].SetActive(true);
		}
		//Five digit
		else if(_score < 100000)
		{
			// For example, 52037 gives 5, then 2037/1000 = 2, then 37/100 = 0, then 37/10 = 3,
			// then 7. Zeros in the middle still get a sprite.
			_scoreArray[4].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score/10000));
			_scoreArray[4].SetActive(true);
			_scoreArray[3].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score%10000)/1000));
			_scoreArray[3].SetActive(true);
			_scoreArray[2].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score%1000)/100));
			_scoreArray[2].SetActive(true);
			_scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score%100)/10));
			_scoreArray[1].SetActive(true);
			_scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score%10));
			_scoreArray[0].SetActive(true);
		}
	}
	
	//Randomly gets a gameover message
	private Sprite GetRandomGameOver()
	{
		// The integer overload of Random.Range excludes its upper bound, so this returns 0 to 15
		// and gameOverMsgSpriteArray needs at least 16 entries.
		int random = UnityEngine.Random.Range(0, 16);
		return GlobalsScript.gameOverMsgSpriteArray[random];
	}
	
	//Starts the Game, called when clicking on STARTBUTTON
	public void StartGame()
	{
		// The pause button is shown before the reset; ResetGame then moves it to the top-right
		// corner of the screen.
		pauseButton.SetActive(true);
		ResetGame();
	}
	
	
	// Resets our environment.
	public void ResetEnvironment()
	{
		// Called by both BackToMenu and ResetGame, so anything added here affects leaving a game
		// as well as starting one.
		screenFlash.SetActive(false); // Make sure our screenflash doesn't get left on from the last game.
		rpig.SetActive(true);
		rpigHit = false;
		// Clearing firstAction and zeroing slideState and pigYVelocity leaves the pig with no
		// leftover motion from the last run.
		firstAction = false;
		slideState = 0;
		pigYVelocity = 0;
		gamePaused = false;
	}
	
	
	// Initialize variables that need re-initializing before each gameplay session.
	void InitializeVars()
	{
		// Set background color back to normal.
		backgroundColor.r = 0x85/255f;
		backgroundColor.g = 0xD8/255f;
		backgroundColor.b = 0xC0/255f;
		// The gradient gets this color here, and ResetGame later reads it back from the gradient
		// to tint the four back layers.
		backgroundGradient.GetComponent<SpriteRenderer>().color = backgroundColor;
		
		pauseTutorial = false;
		tutorial2PausedForJump = false;
		tutorialTimer = 0f;
		tutorial2JumpCounter = 0;
		tutorial3SlideCounter = 0;
		tutorial4Counter = 0;
		tutorial4Timer = 0f;
		tutorial5Counter = 0;
		tutorial6Counter = 0;
		tutorialBTWTimer = 0f;
		tutorial10Counter = 0;
		flashTimer = 0f;
		tutorialFlashTimer = 0f;
		beanCanFlashTimer = 0f;
		greatDisplayedForThisStep = false;
		tutorial9Timer = 0f;
		tutorial11Timer = 0f;
		greatTimer = 0f;
		// -1 is the starting value for this counter; it is set to -1 again further down.
		rocketPigActivatedCounter = -1;
		quickShootCounter = 0f;
		scaleNotResetAfterModule5 = false;
		willPullNext = false;
		hitByWall10ThisFrame = false;
		module1BugCounter = 0;
		tapLeftShoe = true;
		aceModeIncrement = 0;
		jumpButtonsEngaged = false;
		slideButtonDown = false;
		gameIsRestarting = false;
		tweetNotDone = false;
		popCount = 0;
		popCounter = 0;
		hillStatus = 0;
		numBoosts = 0;
		secondsWOGettingHit = 0;
		hitAchievementLevel = 0;
		scoreAchievementLevel = 0;
		skyFlip = false;
		touchDown = false;
		gamePaused = false;
		isJumping = false;
		bigJump = false;
		isFalling = false;
		isFallingDownGap = false;
		isSliding = false;
		hitWall = false;
		rocketPigDown = false;
		flickyFlicked = false;
		nextPulled = false;
		quickShootDone = false;
		checkForFalling = false;
		GlobalsScript.isDead = false;
		bypassJump = false;
		
		catTouched_7 = false;
		hookTouched_7 = false;
		isHooked = false;
		swingStatus = 0;
		
		// The throttle counters start again from zero each run.
		scoreThrottle = 0;
		
		colorChangeThrottle = 0;
		
		rocketshipThrottle = 0;
		
		changeSpeedModifier = 0;
		
		// This value is in place when speedModifier is picked below. ResetGame sets tutorialState
		// to TUTORIAL_THIS_IS_ACE only afterwards, so that later change does not affect the speed.
		tutorialState = 19;
		tutorial3SlideCounter = 0;
		tutorial2JumpCounter = 0;
		tutorial4Counter = 0;
		tutorial4Timer = 0f;
		tutorial5Counter = 0;
		tutorial6Counter = 0;
		tutorialBTWTimer = 0f;
		tutorial10Counter = 0;
		flashTimer = 0f;
		beanCanFlashTimer = 0f;
		tutorialFlashTimer = 0f;
		tutorial9Timer = 0f;
		tutorial11Timer = 0f;
		hurtTimer = 0f;
		chargeJumpDone = false;
		readyForModule5 = false;
		module5Incrementer = 0;
		module1Counter = 3;
		currentModule = 0;
		nextPulled = false;
		sunCounter = 1;
		nextModule = 1;
		stunCounter = 0;
		
		// Ace mode wins over the tutorial check: 4.8 here, otherwise 2.2 or 2.5 depending on how
		// tutorialState, set to 19 above, compares with TUTORIAL_AWESOME_NOW.
		if(GlobalsScript.aceMode)
		{
			speedModifier = 4.8f;
		}else if(tutorialState <= TUTORIAL_AWESOME_NOW)
		{
			speedModifier = 2.2f;
		}else{
			speedModifier = 2.5f;			
		}	
		monsterSpeedModifier = 1;
		difficultyLevel = 1;
		monsterDistance = 20f;
		
		score = 0;
		
		flickWarningDone = false;
		copterpopTapWarningDone = false;
		rpigTapWarningDone = false;
		chunkersTapWarningDone = false;
		jumpGapWarningDone = false;
		
		// These are offsets from the cat. ResetGame adds them to the cat's reset position of
		// (-320, -85), placing the rocket pig at (-396, 3).
		rocketPigX = -76f;
		rocketPigY = 88f;
		// rocketPigDown was set false earlier in this method; this later assignment is the one
		// that takes effect.
		rocketPigDown = true;
		beanCounter = 0;
		rocketPigActivatedCounter = -1;
		GlobalsScript.isDead = false;
	}
	
	// intialize the game
	private void ResetGame()
	{
		// Reset variables prior to running.
		InitializeVars();
		
		// Position the score objects.
		float fixedDepth = scoreObject.transform.position.z;
		// The point is 95% up the left edge of the screen, converted to world space at the near
		// clip plane. The next line then puts back the object's original z so its draw depth does
		// not change.
		scoreObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.0f, Screen.height * 0.95f, Camera.main.nearClipPlane));
		scoreObject.transform.position = new Vector3(scoreObject.transform.position.x, scoreObject.transform.position.y, fixedDepth);
		
		// score was already zeroed in InitializeVars; SetScore then draws a single "0" digit.
		score = 0;
		SetScore(score, scoreArray);
		// Runs after InitializeVars, so its settings (gamePaused false, slideState 0 and so on)
		// take effect before the layers and objects are repositioned.
		ResetEnvironment();

		
		//start ace mode
		if(GlobalsScript.aceMode)
		{
			// Ace mode starts at distance 3000 and marks all five warnings as done, so none of
			// those warnings show in that mode.
			distance = 3000;	
			
			chunkersTapWarningDone = true;
			flickWarningDone = true;
			copterpopTapWarningDone = true;
			jumpGapWarningDone = true;
			rpigTapWarningDone = true;
		}else{
			distance = 0;
		}
		// Both layers are turned back to zero rotation before their position and scale are reset
		// below.
		actionLayer.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		bgLayer.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		
		menuBackground.SetActive(false);
		rocketPigFart.SetActive(false);
		
		// The run always starts on floor_1.
		currentFloor = floor_1;
		
		gameStarted = true;
		GlobalsScript.pigIdle = true;
		GlobalsScript.rpigUp = false;
		
		//hide all the game objects before resetting positions
		flubby1.SetActive(false);
		// Every enemy and prop is hidden before the run begins; these objects are kept and reused,
		// not destroyed.
		flubby2.SetActive(false);
		slideWarning.SetActive(false);
		copterpop1.SetActive(false);
		copterpop2.SetActive(false);
		copterpop3.SetActive(false);
		copterpop4.SetActive(false);
		copterpop5.SetActive(false);
		groundGuy1.SetActive(false);
		groundGuy2.SetActive(false);
		groundGuy3.SetActive(false);
		groundGuy4.SetActive(false);
		groundGuy5.SetActive(false);
		groundGuy6.SetActive(false);
		groundGuy7.SetActive(false);
		groundGuy8.SetActive(false);
		chunkers1.SetActive(false);
		chunkers2.SetActive(false);
		chunkers3.SetActive(false);
		chunkers4.SetActive(false);
		chunkers5.SetActive(false);
		eyebros1.SetActive(false);
		eyebros2.SetActive(false);
		volcano1.SetActive(false);
		volcano2.SetActive(false);
		bean.SetActive(false);
		rocketship.SetActive(false);
		backgroundFlubby.SetActive(false);
		groundstuffs_1.SetActive(false);
		crystal_1.SetActive(false);
		boulder_1.SetActive(false);
		grue1.SetActive(false);
		groundstuffs_2.SetActive(false);
		crystal_2.SetActive(false);
		boulder_2.SetActive(false);
		grue2.SetActive(false);
		// Pops and zaps are destroyed rather than hidden because AddPop and AddZap create new ones
		// each time. The list is cleared afterwards so it holds no destroyed entries; Unity
		// removes the objects at the end of the frame.
		foreach (GameObject pz in popzapArray)
		{
			Destroy(pz);
		}
		popzapArray.Clear();
		flicky.SetActive(false);
		foreach (GameObject pd in pigDashArray)
		{
			// Dash objects are only hidden and stay in pigDashArray for reuse.
			pd.SetActive(false);	
		}
		gap1.SetActive(false);
		gap2.SetActive(false);
		jumpWarning.SetActive(false);
		
		//hide gameover screen
		gameOverScreen.transform.position = new Vector3(0,640,gameOverScreen.transform.position.z);
		gameOverScreen.SetActive(false);
		gameOverMsg.SetActive(false);
		
		bgLayer.transform.position = new Vector3(0,0,bgLayer.transform.position.z);
		actionLayer.transform.position = new Vector3(0,0,actionLayer.transform.position.z);
		
		//reset scale
		bgLayer.transform.localScale = new Vector3(1,1,1);
		actionLayer.transform.localScale = new Vector3(1,1,1);
		
		GlobalsScript.isDead = false;
		
		//reset sprites/anim stuffs that shrink	during game
		grue1.SetActive(false);
		// Both grues get grue1_Sprite back.
		grue1.GetComponent<SpriteRenderer>().sprite = GlobalsScript.grue1_Sprite;
		grue2.SetActive(false);
		grue2.GetComponent<SpriteRenderer>().sprite = GlobalsScript.grue1_Sprite;

		//reset background color
		backgroundColor.r = backgroundGradient.GetComponent<SpriteRenderer>().color.r;
		backgroundColor.g = backgroundGradient.GetComponent<SpriteRenderer>().color.g;
		backgroundColor.b = backgroundGradient.GetComponent<SpriteRenderer>().color.b;
		back1_1.GetComponent<SpriteRenderer>().color = backgroundColor;
		back1_2.GetComponent<SpriteRenderer>().color = backgroundColor;
		back2_1.GetComponent<SpriteRenderer>().color = backgroundColor;
		back2_2.GetComponent<SpriteRenderer>().color = backgroundColor;
		shoeIcon.SetActive(false);
		
		// Hide our fart flash for the rocket pig.
		fartFlash.SetActive(false);
		
		//reset cat anim to run
		cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
		// Turns the cat animator back on with the run controller. UpdateModule5Run sets the sprite
		// of this same child by hand.
		cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.ace_run;

		
		//reset cat pos
		cat.transform.position = new Vector3(-320,-85,cat.transform.position.z);
		
		
		
		//reset sprite anim to flying
		rpig.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rpig1_Sprite;
		// The rocket pig Animator is disabled so the rpig1_Sprite set above stays on screen.
		rpig.GetComponent<Animator>().enabled = false;
		
		
		
		//reset pos of RPig
		rpig.transform.position = new Vector3(cat.transform.position.x + rocketPigX, cat.transform.position.y + rocketPigY, rpig.transform.position.z);
		
		float fixedDepthP = pauseButton.transform.position.z;
		// Top-right corner at 95% of width and height, keeping the button's original depth.
		pauseButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.95f, Screen.height * 0.95f, Camera.main.nearClipPlane));
		pauseButton.transform.position = new Vector3(pauseButton.transform.position.x, pauseButton.transform.position.y, fixedDepthP);
		
		float fixedDepthLJ = jumpLeftButton.transform.position.z;
		// The two jump buttons sit at 8% and 92% of the screen width and the slide button at 50%,
		// all at 12.5% of the height.
		jumpLeftButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.08f, Screen.height * 0.125f, Camera.main.nearClipPlane));
		jumpLeftButton.transform.position = new Vector3(jumpLeftButton.transform.position.x, jumpLeftButton.transform.position.y, fixedDepthLJ);
		// Full alpha is restored in case the button was faded during the last run.
		jumpLeftButton.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		
		float fixedDepthRJ = jumpRightButton.transform.position.z;
		jumpRightButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.92f, Screen.height * 0.125f, Camera.main.nearClipPlane));
		jumpRightButton.transform.position = new Vector3(jumpRightButton.transform.position.x, jumpRightButton.transform.position.y, fixedDepthRJ);
		jumpRightButton.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		
		float fixedDepthS = slideButton.transform.position.z;
		slideButton.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.50f, Screen.height * 0.125f, Camera.main.nearClipPlane));
		slideButton.transform.position = new Vector3(slideButton.transform.position.x, slideButton.transform.position.y, fixedDepthS);
		slideButton.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		
		float fixedDepthM = monstrometer.transform.position.z;
		// The monstrometer is centered horizontally at 92.5% of the screen height.
		monstrometer.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.50f, Screen.height * 0.925f, Camera.main.nearClipPlane));
		monstrometer.transform.position = new Vector3(monstrometer.transform.position.x, monstrometer.transform.position.y, fixedDepthM);
		
		great.SetActive(false);
		// floor_1 goes to local x 0, and floor_2 is placed exactly one floor_2 width to its right,
		// both at y -235.
		floor_1.transform.localPosition = new Vector3(0,-235,floor_1.transform.localPosition.z);
		floor_2.transform.localPosition = new Vector3(floor_1.transform.localPosition.x + floor_2.renderer.bounds.size.x,-235,floor_2.transform.localPosition.z);
		
		//initially pull Module BG from Library
		if(GlobalsScript.tutorialOn)
		{
			// With the tutorial on, the tutorial state starts at TUTORIAL_THIS_IS_ACE with a
			// 3-second cutSceneTimer.
			tutorialState = TUTORIAL_THIS_IS_ACE;
			cutSceneTimer = 3f;
		}
		
		if(GlobalsScript.cutSceneFinished)
		{
			// The first module is pulled here only if the cutscene has finished; otherwise this
			// method does not pull one.
			PullNextModule();
		}
		
		Debug.Log("CURRENTMODULE:" + currentModule);
		Debug.Log("NEXTMODULE:" +  nextModule);
		// nextPulled is cleared after PullNextModule, whatever that call set it to.
		nextPulled = false;
		gameStarted = true;
		// Range(0, 17) returns 0 to 16, which is added to 10.
		rPigBlinkTimer = UnityEngine.Random.Range(0, 17) +10;
		
	}
	
	/// <summary>
	/// Loads every sprite under the Resources "Textures" path on each call and picks the one named
	/// ace_rpig-hd_run_ with a frame number from 1 to 12. For example, a frame of 11 loads suffix
	/// 12 and then wraps to 0, so the next call loads suffix 1.
	/// </summary>
	public void UpdateModule5Run()
	{
		Sprite[] runSpriteSheet = Resources.LoadAll<Sprite>("Textures");
		string runString = "ace_rpig-hd_run_"+(currentModule5Frame+1);
		// The chosen sprite is looked up by name in the loaded set.
		Sprite runSprite = GlobalsScript.GetSprite(runString, runSpriteSheet);
		cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite = runSprite;
		// The increment comes after the name is built because the names start at 1 while the
		// counter starts at 0.
		currentModule5Frame++;
		// The counter wraps so it stays within 0 to 11.
		currentModule5Frame = currentModule5Frame % 12;
	}

	
}
