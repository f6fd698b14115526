/*
 * Holds the shared state of one game-scene component, a Unity MonoBehaviour split across partial
 * class parts: constants for tutorial steps and layout offsets, references to background, UI,
 * character and enemy objects, and the flags, counters and timers that track play. Every field
 * here is private except the gameStarted property, so the other parts of the class read and write
 * this state directly. Besides field initializers and an empty constructor, Awake is the only code
 * here. Unity calls it when the component wakes, before its Start, and it resets the background
 * colour routine index and the nextPulled flag.
 */
using System.Collections;
using UnityEngine;

public partial class GameScript : MonoBehaviour {
	// score status
	
	bool sceneFinished = false;
	
	// constants
	const float SCORE_X = -490;
	const float HIGHSCORE_X = 295;
	const float CURRENTSCORE_X = -99;
	
	const float MONSTER_POSITION_OFFSET = -780;
	
	// tutorial steps
	const int TUTORIAL_THIS_IS_ACE = 0;
	/// <summary>
	/// The tutorial step constants run 0 to 15 with no gaps, so each step's successor is its value
	/// plus one.
	/// </summary>
	const int TUTORIAL_ROCKETPIG = 1;
	const int TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP = 2;
	const int TUTORIAL_HERE_COMES_FLUBBY = 3;
	const int TUTORIAL_THESE_ARE_COPTERPOPS = 4;
	const int TUTORIAL_HERE_IS_FLICKY = 5;
	const int TUTORIAL_MEET_CHUNKERS = 6;
	const int TUTORIAL_BTW = 7;
	const int TUTORIAL_MONSTROMETER = 8;
	const int TUTORIAL_THE_MORE_YOU_GET_HIT = 9;
	const int TUTORIAL_WHEN_YOU_SEE_THESE_SHOES = 10;
	const int TUTORIAL_THESE_ARE_SPACE_BEANS = 11;
	const int TUTORIAL_THATS_ALL_HE_CAN_TAKE = 12;
	const int TUTORIAL_NOT_ONLY_DID_THAT = 13;
	const int TUTORIAL_AWESOME_NOW = 14;
	const int TUTORIAL_SKIP = 15;
	
	/// <summary>
	/// CUTSCENE_FINISHED has the same value, 15, as TUTORIAL_SKIP, so any integer compared against
	/// one of them matches the other as well.
	/// </summary>
	const int CUTSCENE_FINISHED = 15;
	
	ScrollObjects scrollObjects;
	
	// background objects
	GameObject bgLayer;
	GameObject backgroundGradient;
	
	GameObject back1_1;
	GameObject back1_2;
	
	GameObject back2_1;
	GameObject back2_2;
	
	GameObject floorback_1;
	GameObject floorback_2;
	 
	GameObject floor_1;
	GameObject floor_2;
	
	GameObject crystal_1;
	GameObject crystal_2;
	
	GameObject boulder_1;
	GameObject boulder_2;
	
	GameObject groundstuffs_1;
	GameObject groundstuffs_2;
	
	GameObject grue1;
	GameObject grue2;
	
	// action Objects
	GameObject actionLayer;
	
	public bool gameStarted {get;set;}
	
	/// <summary>
	/// Both colours start as opaque white, with red, green, blue and alpha all at 1 on Unity's 0 to
	/// 1 scale.
	/// </summary>
	Color backgroundColor = new Color(1,1,1,1);
	Color defaultColor = new Color(1,1,1,1);
	int backgroundColorRoutine;
	
	Vector3 defaultScale = new Vector3(100,100,1);
	/// <summary>
	/// The fart scale is a quarter of defaultScale on x and y (25 against 100), while z stays 1 in
	/// both.
	/// </summary>
	Vector3 fartDefaultScale = new Vector3(25,25,1);
	
	// Ui Stuff
	GameObject gameOverScreen;
	
	GameObject monstrometer;
	
	GameObject jumpLeftButton;
	GameObject jumpRightButton;
	
	GameObject slideButton;
	
	GameObject blackScreen;
	GameObject pauseBlackScreen;
	
	GameObject whiteScreen;
	
	GameObject great;
	/// <summary>
	/// An int field with no initializer, so it starts at 0 until code sets it.
	/// </summary>
	int greatState;
	
	GameObject menuStuff;
	GameObject menuBackground;
	
	GameObject quitButton;
	GameObject retryButton;
	GameObject shareButton;
	
	GameObject scoreButton;
	
	GameObject SFXButton;
	GameObject MusicButton;
	
	GameObject pauseMenu;
	GameObject quitPauseButton;
	GameObject resumeButton;
	GameObject SFXPauseButton;
	GameObject MusicPauseButton;

	// game character objects
	GameObject rpig;
	GameObject cat;
	
	GameObject bodySensor;
	
	GameObject monster;
	
	GameObject bean;
	
	GameObject pauseButton;
	
	GameObject rocketPigFart;
	GameObject fartFlash;
	GameObject rocketship;
	
	GameObject gap1;
	GameObject gap2;
	
	GameObject shoeIcon;
	GameObject shoeTapIcon;
	
	BoxCollider2D leftShoeSensor;
	BoxCollider2D rightShoeSensor;
	
	GameObject monsterIcon;
	GameObject theMeter;
	
	GameObject skipText;
	
	GameObject cutSceneQuestionMark;
	GameObject cutSceneExclamation;
	int cutSceneState;
	
	GameObject cutsceneRocketship;
	float cutSceneTimer;
	float cutSceneFlashTimer;
	
	// tutorials
	
	GameObject tutorial1;
	GameObject tutorial2;
	GameObject tutorial3;
	GameObject tutorial4;
	GameObject tutorial5;
	GameObject tutorial6;
	GameObject tutorial7;
	GameObject tutorial8;
	GameObject tutorial9;
	GameObject tutorial10;
	GameObject tutorial11;
	GameObject tutorial12;
	GameObject tutorial13;
	GameObject tutorial14;
	GameObject tutorial15;
	GameObject tutorial16;
	GameObject tutorial17;
	
	GameObject tutorialWord;
	
	GameObject blackBehindScreen;
	
	GameObject rpigTapWarning;
	
	// monsters
	GameObject flicky;
	GameObject flickWarning;
	
	GameObject flubby1;
	GameObject flubby2;
	
	GameObject copterpop1;
	GameObject copterpop2;
	GameObject copterpop3;
	GameObject copterpop4;
	GameObject copterpop5;
	/// <summary>
	/// A declared array starts as null and is not filled from the five copterpop fields above, so
	/// it needs its own allocation and assignment before it is indexed.
	/// </summary>
	GameObject[] copterpopArray;
	
	GameObject groundGuy1;
	GameObject groundGuy2;
	GameObject groundGuy3;
	GameObject groundGuy4;
	GameObject groundGuy5;
	GameObject groundGuy6;
	GameObject groundGuy7;
	GameObject groundGuy8;
	
	GameObject chunkers1;
	GameObject chunkers2;
	GameObject chunkers3;
	GameObject chunkers4;
	GameObject chunkers5;
	/// <summary>
	/// Like copterpopArray, this is null until assigned and is separate from the five chunkers
	/// fields.
	/// </summary>
	GameObject[] chunkersArray;
	
	GameObject chunkersTapWarning1;
	GameObject chunkersTapWarning2;
	
	GameObject copterpopTapWarning;
	
	GameObject volcano1;
	GameObject magma1;
	
	GameObject volcano2;
	GameObject magma2;
	
	GameObject eyebros1;
	GameObject eyebros2;
	
	GameObject eyebro1_1;
	GameObject eyebro1_2;
	GameObject eyebro2_1;
	GameObject eyebro2_2;
	
	/// <summary>
	/// ArrayList stores elements as object, so reading a GameObject or any other type back out
	/// needs a cast.
	/// </summary>
	ArrayList popzapArray;
	/// <summary>
	/// A second list kept beside popzapArray. Like the first, it is null until constructed.
	/// </summary>
	ArrayList popzapArray_ToRemove;
	
	// extra background objects
	GameObject mountain1;
	GameObject mountain2;
	GameObject mountain3;
	
	GameObject cloud1;
	GameObject cloud2;
	
	GameObject wisp1;
	GameObject wisp2;
	
	GameObject hill1;
	GameObject hill2;
	
	GameObject building1;
	GameObject building2;
	
	GameObject moon;
	GameObject backgroundFlubby;
	
	GameObject[] pigDashArray;
	GameObject pigDash1;
	GameObject pigDash2;
	
	GameObject letterbox1;
	GameObject letterbox2;
	
	GameObject stars;
	GameObject deadSky;
	
	GameObject gameOverMsg;
	GameObject gameOverCurrentScore;
	GameObject gameOverHighScore;
	
	GameObject slideWarning;
	GameObject jumpWarning;
	
		
	AudioSource rocketshipDown_AudioSource;
	AudioSource explosion_AudioSource;
	
	// character status
	bool rpigHit = false;
	/// <summary>
	/// Set explicitly to 0, which is also the default for an unassigned float field.
	/// </summary>
	float rPigHitPauseTimer = 0;
	float rPigSplashTimer;
	
	float shoeTapFlashTimer;
	float jumpWarningTimer;
	
	GameObject screenFlash;
	
	bool cameraShakeLeft;
	bool firstAction;
	
	int slideState = 0;
	
	
	
	float pigYVelocity = 0;
	
	float rPigBlinkTimer = 0;
	
	int displayedScore = 0;
	int score = 0;
	
	GameObject scoreObject;
	GameObject currentScoreObject;
	GameObject highScoreObject;
	
	GameObject[] scoreArray;
	GameObject[] currentScoreArray;
	GameObject[] highScoreArray;
	
	GameObject scoreM;
	GameObject currentScoreWord;
	GameObject highScoreWord;
	
	Vector3 rpig_position;
	
	bool pauseTutorial;			// Should the tutorials pause?
	bool tutorial2PausedForJump = false;
	float tutorialTimer;		// Tutorial calculator
	int tutorial2JumpCounter;	// Third jump done in tutorial
	int tutorial3SlideCounter;	// Third slide done in tutorial
	int tutorial4Counter;
	
	float tutorial4Timer;
	
	int tutorial5Counter;
	
	int tutorial6Counter;
	
	float tutorialBTWTimer;		// By the way shown for only a few seconds
	
	int tutorial10Counter;		// How many tutorial 10s have been done
	
	float flashTimer;
	float tutorialFlashTimer;
	
	float beanCanFlashTimer;
	
	bool greatDisplayedForThisStep;
	
	float tutorial9Timer;
	float tutorial11Timer;
	
	float greatTimer;
	
	
	int rocketPigActivatedCounter;
	float quickShootCounter;
	bool scaleNotResetAfterModule5;
	bool willPullNext;
	
	bool hitByWall10ThisFrame;
	
	bool canSlide;
	
	int module1BugCounter;
	
	bool tapLeftShoe;
	int aceModeIncrement;
	
	bool jumpButtonsEngaged;
	bool slideButtonDown;
	
	bool gameIsRestarting;
	
	int currentModule5Frame;
	bool tweetNotDone;
	
	int popCount;
	float popCounter;
	
	bool flickySwerveRight;
	
	float currentFloorTail;
	GameObject currentFloor;
	bool copterpopFlash;
	int hillStatus;
	
	int numBoosts;
	int secondsWOGettingHit;
	
	int hitAchievementLevel;
	int scoreAchievementLevel;
	
	bool skyFlip;
	
	/// <summary>
	/// Runs once per component instance when Unity loads it. It sets backgroundColorRoutine to 0
	/// and nextPulled to false, the values both fields would hold by default anyway.
	/// </summary>
	void Awake() {
		backgroundColorRoutine = 0;
		// nextPulled is declared further down in the state region. C# field order does not matter,
		// so assigning it here compiles.
		nextPulled = false;
	}
	#region state status

	bool touchDown;
	bool gamePaused;
	bool isJumping;
	bool bigJump;		// used only for touch control
	bool isFalling;
	bool isFallingDownGap;
	bool isSliding;
	bool hitWall;
	bool rocketPigDown;
	
	float rocketPigX;
	float rocketPigY;
	
	bool flickyFlicked;
	bool nextPulled;
	bool quickShootDone;
	
	bool checkForFalling = false;
	
	bool bypassJump = false;	// Tutorial only
	
	bool catTouched_7 = false;
	bool hookTouched_7 = false;
	bool isHooked = false;
	
	int swingStatus = 0;
	

	
	/// <summary>
	/// new Vector2(0,0) equals Vector2.zero, so the collision point starts at the origin.
	/// </summary>
	Vector2 cat_collisionPoint = new Vector2(0,0);
	#endregion

	/// <summary>
	/// Field initializers run before this empty body. Unity creates MonoBehaviour instances itself,
	/// so setup that depends on the scene belongs in Awake rather than here.
	/// </summary>
	public GameScript() { }
	
	float monsterDistance;

	int distance;
	/// <summary>
	/// Declared as a double, unlike the float timers and throttles around it.
	/// </summary>
	double scoreThrottle;
	
	
	int beanCounter;
	
	
	float colorChangeThrottle;
	
	float rocketshipThrottle;
	float changeSpeedModifier;
	float speedModifier;
	
	float speedModifierBeforeRocketPig;
	
	/// <summary>
	/// With no initializer this starts at 0, which equals TUTORIAL_THIS_IS_ACE, so a fresh instance
	/// sits on the first tutorial step.
	/// </summary>
	int tutorialState;

	
	
	float hurtTimer;
	
	bool chargeJumpDone = false;
	
	bool readyForModule5 = false;
	int module5Incrementer = 0;
	/// <summary>
	/// Starts at 0 by default, as does module5Incrementer, which is set to 0 explicitly above.
	/// </summary>
	int module1Counter;
	
	int currentModule;
	
	float slideCounter;
	int sunCounter;
	
	int nextModule;
	
	float stunCounter = 0;
	
	float monsterSpeedModifier;
	int difficultyLevel;
	bool flickWarningDone;
	
	bool copterpopTapWarningDone;
	
	bool rpigTapWarningDone;
	
	bool chunkersTapWarningDone;
	
	bool jumpGapWarningDone;
	
	bool tutorialJumpDisable;
	
	bool jumpLeftButtonDown;
	bool jumpRightButtonDown;
	bool whichButtonPressed;

	string currentCatAnimation;

	Vector2 mouseDownPosition; 
	
	bool hasSwiped;	
	
	float jumpHoldTimer;
	
	/// <summary>
	/// Both arrays are null until allocated, and nothing in their declarations ties their lengths
	/// together.
	/// </summary>
	Vector2[] touchDownArray;
    bool[] hasSwipedArray;
	
	/// <summary>
	/// Like the other ArrayList fields, this holds untyped objects and is null until constructed.
	/// </summary>
	ArrayList copterpopTouchArray;
	
	/// <summary>
	/// A separate ArrayList with the same rules: it is null until constructed, and its elements
	/// need casts when read.
	/// </summary>
	ArrayList reticleArray;
}
