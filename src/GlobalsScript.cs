/*
 * Holds the game's shared state and loaded assets in static members of one component, and keeps
 * that component alive across scene loads. On Awake it starts a Google Play connection and adds
 * five AudioSources to its own object. It then loads every sprite in the Textures resource folder
 * once and picks out the needed ones by name through GetSprite, using Japanese-text sprites when
 * the system language is Japanese. After that it loads the sprite material and the animator
 * controllers, reads saved settings from PlayerPrefs, and copies audio clips from named scene
 * objects. Other scripts read these statics, shift layout coordinates with iPositionX and
 * iPositionY, and get digit sprites from GetNumberSprite, so Awake must run before any of those
 * reads.
 */
using UnityEngine;

public class GlobalsScript : MonoBehaviour {

	/// <summary>
	/// Set to true in Awake, when the Google Play connection is started.
	/// </summary>
	public static bool validToPlay;
	
	/// <summary>
	/// Not assigned in this class; its default is false until other code sets it.
	/// </summary>
	public static bool moreGamesOpen;
	
	// Ace Sounds
	public static AudioSource audioSource_flicky;
    /// <summary>
    /// The clips below start as null and are filled at the end of Awake by copying the clip from a
    /// scene object with the same name, for example AceJumpSound from the object named
    /// "AceJumpSound".
    /// </summary>
    public static AudioClip AceJumpSound;
    public static AudioClip SlideSound;
	public static AudioClip RpigEat1Sound;
	public static AudioClip RpigEat2Sound;
	public static AudioClip RpigEat3Sound;
    public static AudioClip FalldownSound;
    public static AudioClip ExplosionSound;
	public static AudioClip AceHit1Sound;
	public static AudioClip AceHit2Sound;
	public static AudioClip AceHit3Sound;
	public static AudioClip AceHit4Sound;
	public static AudioClip AceHit5Sound;
	public static AudioClip BalloonPopSound;
	public static AudioClip Chunkers1Sound;
	public static AudioClip Chunkers2Sound;
    public static AudioClip Chunkers3Sound;
	public static AudioClip Copterpop1Sound;
	public static AudioClip Copterpop2Sound;
	public static AudioClip Copterpop3Sound;
	public static AudioClip Copterpop4Sound;
	public static AudioClip FlickySound;
	public static AudioClip Footstep1Sound;
	public static AudioClip Footstep2Sound;
    public static AudioClip Footstep3Sound;
	public static AudioClip GreatSound;
	public static AudioClip KnifeSound;
	public static AudioClip LazerSound;
	public static AudioClip MonsterGurgleSound;
	public static AudioClip RedFlickySound;
	public static AudioClip ReticleSound;
    public static AudioClip RocketboostSound;
    public static AudioClip RocketshipDownSound;
	public static AudioClip YikesSound;
	public static AudioClip PauseSound;
	public static AudioClip UnpauseSound;
	public static AudioClip BloopSound;
	public static AudioClip ClearedSound;
	public static AudioClip OinkSound;
	public static AudioClip FartLongSound;
	public static AudioClip PigFart1Sound;
	public static AudioClip PigFart2Sound;
	public static AudioClip PigFart3Sound;
	public static AudioClip PigFart4Sound;
	public static AudioClip PigFart5Sound;
	public static AudioClip PigFart6Sound;
	public static AudioClip PigFart7Sound;
	public static AudioClip PigFart8Sound;
	public static AudioClip PigFart9Sound;
	public static AudioClip PigFart10Sound;
	public static AudioClip PigFart11Sound;
	public static AudioClip PigFart12Sound;
	public static AudioClip PigFart13Sound;

    // Music
    public static AudioClip MenuThemeSound;
    /// <summary>
    /// The three music clips are read from scene objects in Awake, in the same way as the sound
    /// effects.
    /// </summary>
    public static AudioClip GameThemeSound;
    public static AudioClip IntroGuitarSound;

    
    
    /// <summary>
    /// All four sources, plus audioSource_flicky, are added to this object in Awake by
    /// AddComponent. Because the object is kept with DontDestroyOnLoad, they keep playing across
    /// scene changes.
    /// </summary>
    public static AudioSource audio;
    public static AudioSource audio2;
    public static AudioSource musicSource;
    public static AudioSource monsterGurgle_AudioSource;

    /// <summary>
    /// Loaded in Awake from a saved integer. The value 1 means off, and any other value, including
    /// 0 for a key that has never been saved, means on.
    /// </summary>
    public static bool SFXOff
    {
        get;
        set;
    }
    /// <summary>
    /// Loaded like SFXOff. A stored 1 turns music off; a missing key reads as 0 and leaves music
    /// on.
    /// </summary>
    public static bool MusicOff
    {
        get;
        set;
    }

    
    /// <summary>
    /// Set to (480, 320) in Awake and subtracted by iPositionX and iPositionY to move layout
    /// coordinates into the camera's space.
    /// </summary>
    public static Vector2 screenOffset;
    
    
    
    /// <summary>
    /// All five flags are set to true in Awake, whatever was saved before.
    /// </summary>
    public static bool achievement1;
    public static bool achievement2;
    public static bool achievement3;
    public static bool achievement4;
    public static bool achievement5;

    /// <summary>
    /// Read from PlayerPrefs in Awake. It is 0 on a first run, because GetInt returns 0 for a
    /// missing key.
    /// </summary>
    public static int highScore
    {
        get;
        set;
    }
    
    //button textures
    public static Sprite ButtonOn_Sprite;
    /// <summary>
    /// The on and off toggle sprites are the same for every language; they are loaded before the
    /// language branch in Awake.
    /// </summary>
    public static Sprite ButtonOff_Sprite;

    //Homescreen Textures
    public static Sprite startButtonUp_Sprite;
    /// <summary>
    /// Apart from the more-games pair, which is shared, these homescreen sprites are loaded from
    /// either the Japanese or the default set, depending on Application.systemLanguage.
    /// </summary>
    public static Sprite startButtonDown_Sprite;
    public static Sprite highScoresButtonUp_Sprite;
    public static Sprite highScoresButtonDown_Sprite;
    public static Sprite moreGamesButtonUp_Sprite;
    public static Sprite moreGamesButtonDown_Sprite;
    public static Sprite optionsButtonUp_Sprite;
    public static Sprite optionsButtonDown_Sprite;
    public static Sprite highScoreHolder_Sprite;
    public static Sprite creditsText_Sprite;
    public static Sprite musicText_Sprite;
    public static Sprite sfxText_Sprite;
    public static Sprite tutorialText_Sprite;

	// Tutorial Textures
	public static Sprite tutorial1_Sprite;
	/// <summary>
	/// The seventeen tutorial text sprites are all chosen by language in Awake. Sprites 11 to 17
	/// come from the second tutorial sheet.
	/// </summary>
	public static Sprite tutorial2_Sprite;
	public static Sprite tutorial3_Sprite;
	public static Sprite tutorial4_Sprite;
	public static Sprite tutorial5_Sprite;
	public static Sprite tutorial6_Sprite;
	public static Sprite tutorial7_Sprite;
	public static Sprite tutorial8_Sprite;
	public static Sprite tutorial9_Sprite;
	public static Sprite tutorial10_Sprite;
	public static Sprite tutorial11_Sprite;
	public static Sprite tutorial12_Sprite;
	public static Sprite tutorial13_Sprite;
	public static Sprite tutorial14_Sprite;
	public static Sprite tutorial15_Sprite;
	public static Sprite tutorial16_Sprite;
	public static Sprite tutorial17_Sprite;
	public static Sprite tutorialWord_Sprite;

	// Tutorial Warning Textures
	public static Sprite gapWarning_Sprite;
	/// <summary>
	/// Warnings and HUD control buttons are also chosen by language.
	/// </summary>
	public static Sprite flickWarning_Sprite;
	public static Sprite slideWarning_Sprite;
	public static Sprite tapWarning_Sprite;
	public static Sprite tap2Warning_Sprite;
	public static Sprite slideButton_Sprite;
	public static Sprite jumpLeftButton_Sprite;
	public static Sprite jumpRightButton_Sprite;

    //In-game Textures
    public static Sprite retryButton_Sprite;
    /// <summary>
    /// The retry, quit and resume buttons each have an up and a down sprite, and both are picked by
    /// language.
    /// </summary>
    public static Sprite retryButtonDown_Sprite;
    public static Sprite quitButton_Sprite;
    public static Sprite quitButtonDown_Sprite;
    public static Sprite resumeButton_Sprite;
    public static Sprite resumeButtonDown_Sprite;
    public static Sprite highScoreWords_Sprite;
    public static Sprite currentScoreWords_Sprite;
    public static Sprite skip_Sprite;

    //Background Textures
    public static Sprite Moon01_Sprite;
    /// <summary>
    /// The four moon background sprites are shared by all languages.
    /// </summary>
    public static Sprite Moon02_Sprite;
    public static Sprite Moon03_Sprite;
    public static Sprite Moon04_Sprite;

    //Ace/Rpig Textures
    public static Sprite rpig1_Sprite;
    /// <summary>
    /// There are three pig sprites, each with a matching blink frame. Awake loads them in pairs, so
    /// index n of the normal and blink sets belong together.
    /// </summary>
    public static Sprite rpigBlink1_Sprite;
    public static Sprite rpig2_Sprite;
    public static Sprite rpigBlink2_Sprite;
    public static Sprite rpig3_Sprite;
    public static Sprite rpigBlink3_Sprite;

    

    /// <summary>
    /// Ground obstacles and enemy effect sprites, loaded after the language branch.
    /// </summary>
    public static Sprite boulders01_Sprite;
    public static Sprite boulders02_Sprite;
    public static Sprite copterbones_Sprite;
    public static Sprite dino_Sprite;
    public static Sprite rockLrg_Sprite;
    public static Sprite rockMed_Sprite;
    public static Sprite rockSm_Sprite;
    public static Sprite flickyAngrySpin_Sprite;
    public static Sprite flickySpin_Sprite;
    public static Sprite pop_Sprite;
    public static Sprite zap_Sprite;
    
 	public static Sprite reticle_Sprite;   
    
    /// <summary>
    /// Run frames 1 to 12, jump frames 1 to 7 and boost frames 1 to 7. Each field maps to the
    /// sprite with the same number in its name.
    /// </summary>
    public static Sprite aceRun1_Sprite;
    public static Sprite aceRun2_Sprite;
    public static Sprite aceRun3_Sprite;
    public static Sprite aceRun4_Sprite;
    public static Sprite aceRun5_Sprite;
    public static Sprite aceRun6_Sprite;
    public static Sprite aceRun7_Sprite;
    public static Sprite aceRun8_Sprite;
    public static Sprite aceRun9_Sprite;
    public static Sprite aceRun10_Sprite;
    public static Sprite aceRun11_Sprite;
    public static Sprite aceRun12_Sprite;
    public static Sprite aceJump1_Sprite;
    public static Sprite aceJump2_Sprite;
    public static Sprite aceJump3_Sprite;
    public static Sprite aceJump4_Sprite;
    public static Sprite aceJump5_Sprite;
    public static Sprite aceJump6_Sprite;
    public static Sprite aceJump7_Sprite;
    public static Sprite aceBoost1_Sprite;
    public static Sprite aceBoost2_Sprite;
    public static Sprite aceBoost3_Sprite;
    public static Sprite aceBoost4_Sprite;
    public static Sprite aceBoost5_Sprite;
    public static Sprite aceBoost6_Sprite;
    public static Sprite aceBoost7_Sprite;



    public static Sprite aceShoot_Sprite;
    public static Sprite aceShootJumping_Sprite;
    /// <summary>
    /// None of these three flags is assigned in this class, so each stays false until other code
    /// sets it.
    /// </summary>
    public static bool aceMode;
    public static bool isDead;
    public static bool cutSceneFinished;
    
    //GameOverTextures
    public static Sprite[] gameOverMsgSpriteArray;
    
    // DisplayText
    public static Sprite grue1_Sprite;
    public static Sprite grue2_Sprite;

    //HUD Textures
    public static Sprite shoesR_Sprite;
    public static Sprite shoesL_Sprite;
    public static Sprite shoeTapL_Sprite;
    public static Sprite shoeTapR_Sprite;
    public static Sprite dash1_Sprite;
    public static Sprite dash2_Sprite;
    
    //More Games Textures
    public static Sprite moregames_loading_Sprite;
    public static Sprite moregames_error_Sprite;
    
    /// <summary>
    /// Starts at 1.65 in Awake; only other code changes it.
    /// </summary>
    public static float gameSpeed
    {
        get;
        set;
    }
    
    // Scores
    public static Sprite number0;
    /// <summary>
    /// Digit sprites 0 to 9. GetNumberSprite selects one by value, so code that draws a score does
    /// not need to reference these fields by name.
    /// </summary>
    public static Sprite number1;
    public static Sprite number2;
    public static Sprite number3;
    public static Sprite number4;
    public static Sprite number5;
    public static Sprite number6;
    public static Sprite number7;
    public static Sprite number8;
    public static Sprite number9;
    /// <summary>
    /// Found in the Shaders resource folder by the name "SpriteShader", after GetMaterial strips
    /// any resolution suffix.
    /// </summary>
    public static Material generic2DMaterial;

    /// <summary>
    /// Found by name in Awake. GameObject.Find returns null if no active object is called "adImage"
    /// at that moment.
    /// </summary>
    public static GameObject adImage;
    private static GameObject scoreObject;

     private static GameObject sfxButton;
     private static GameObject musicButton;
     private static GameObject sfxPauseButton;
     private static GameObject musicPauseButton;
    
    private static GameObject zallerexlogo;
    private static GameObject menuStuff;
    private static GameObject pauseButton;
    private static GameObject hateAdsButton;
    
    /// <summary>
    /// Not assigned in this class. Both this flag and rpigY keep their defaults (false and 0) until
    /// other code writes them.
    /// </summary>
    public static bool rpigUp
    {
        get;
       set;
    }
    
    public static float rpigY
    { 
        get;
        set;
    }
          
    //GameState
    public static bool pigIdle
    {
        get;
        set;
    }

    /// <summary>
    /// Update sets this to true whenever the left mouse button or a primary touch is released.
    /// Nothing in this class sets it back to false.
    /// </summary>
    public static bool canButtonDown
    {
        get;
        set;
    }

    /// <summary>
    /// True when the saved tutorial-off value is 0. It is therefore also true on a first run, when
    /// no value has been saved.
    /// </summary>
    public static bool tutorialOn
    {
        get;
        set;
    }
     
   /// <summary>
   /// Each controller is a copy made with Instantiate from an asset under
   /// Resources/Textures/Animations, so changes to these fields at runtime do not touch the asset.
   /// </summary>
   public static RuntimeAnimatorController ace_run;
   public static RuntimeAnimatorController ace_slide;
   public static RuntimeAnimatorController ace_hurt;
   public static RuntimeAnimatorController redRpig;
   public static RuntimeAnimatorController chunkers_idle;
   public static RuntimeAnimatorController chunkers_puke;
   public static RuntimeAnimatorController chunkers_pop;
    public static RuntimeAnimatorController shoeL_anim;
    public static RuntimeAnimatorController shoeR_anim;
    public static RuntimeAnimatorController shoeRun_anim;
    public static RuntimeAnimatorController flicky1_anim;
    public static RuntimeAnimatorController flicky2_anim;
    


	// Use this for initialization
	void Awake () 
    {
        // Keeps this object, with its added AudioSources, alive through scene loads, so the audio
        // components on it persist.
        DontDestroyOnLoad(this.gameObject);
			
		validToPlay = true;
        // The handler is attached before connect is called, so a result raised during the connect
        // call still reaches it.
        GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
        SA_Singleton<GooglePlayConnection>.instance.connect();
        Debug.Log("AWAKE");
        
        // Each AddComponent call adds a separate AudioSource to this object. This lets the flicky
        // sound, two effect channels, music and the looping gurgle play at the same time without
        // cutting each other off.
        audioSource_flicky = gameObject.AddComponent("AudioSource") as AudioSource;	
        audio = gameObject.AddComponent("AudioSource") as AudioSource;	
        audio2 = gameObject.AddComponent("AudioSource") as AudioSource;	
        musicSource = gameObject.AddComponent("AudioSource") as AudioSource;
        
        monsterGurgle_AudioSource = gameObject.AddComponent("AudioSource") as AudioSource;
             
          
    
        // Loads every sprite under Resources/Textures once. The array is then scanned by name for
        // each field below, so each GetSprite call is a linear search over the whole sheet.
        Sprite[] spritesheet = Resources.LoadAll<Sprite>("Textures");
        ButtonOn_Sprite = GetSprite ("homescreen-hd_button_on", spritesheet);
        ButtonOff_Sprite = GetSprite ("homescreen-hd_button_off", spritesheet);
		// On a Japanese system the "_ja_" variants are used; on any other language the "-hd" names
		// are used. The same fields are assigned in both branches, so no language leaves a field
		// in this group unset by the code.
		if (Application.systemLanguage == SystemLanguage.Japanese) {
			startButtonUp_Sprite = GetSprite ("homescreen_ja_start_up", spritesheet);
			startButtonDown_Sprite = GetSprite ("homescreen_ja_start_down", spritesheet);
			highScoresButtonUp_Sprite = GetSprite ("homescreen_ja_highscores_up", spritesheet);
			highScoresButtonDown_Sprite = GetSprite ("homescreen_ja_highscores_down", spritesheet);
			optionsButtonUp_Sprite = GetSprite ("homescreen_ja_options_up", spritesheet);
			optionsButtonDown_Sprite = GetSprite ("homescreen_ja_options_down", spritesheet);
			highScoreHolder_Sprite = GetSprite ("homescreen_ja_scoreholder", spritesheet);
			creditsText_Sprite = GetSprite ("homescreen_ja_credits", spritesheet);
			musicText_Sprite = GetSprite ("homescreen_ja_music", spritesheet);
			sfxText_Sprite = GetSprite ("homescreen_ja_sfx", spritesheet);
			tutorialText_Sprite = GetSprite ("homescreen_ja_tutorial", spritesheet);
			tutorial1_Sprite = GetSprite ("tutorial_ja_text1", spritesheet);
			tutorial2_Sprite = GetSprite ("tutorial_ja_text2", spritesheet);
			tutorial3_Sprite = GetSprite ("tutorial_ja_text3", spritesheet);
			tutorial4_Sprite = GetSprite ("tutorial_ja_text4", spritesheet);
			tutorial5_Sprite = GetSprite ("tutorial_ja_text5", spritesheet);
			tutorial6_Sprite = GetSprite ("tutorial_ja_text6", spritesheet);
			tutorial7_Sprite = GetSprite ("tutorial_ja_text7", spritesheet);
			tutorial8_Sprite = GetSprite ("tutorial_ja_text8", spritesheet);
			tutorial9_Sprite = GetSprite ("tutorial_ja_text9", spritesheet);
			tutorial10_Sprite = GetSprite ("tutorial_ja_text10", spritesheet);
			tutorial11_Sprite = GetSprite ("tutorial02_ja_text11", spritesheet);
			tutorial12_Sprite = GetSprite ("tutorial02_ja_text12", spritesheet);
			tutorial13_Sprite = GetSprite ("tutorial02_ja_text13", spritesheet);
			tutorial14_Sprite = GetSprite ("tutorial02_ja_text14", spritesheet);
			tutorial15_Sprite = GetSprite ("tutorial02_ja_text15", spritesheet);
			tutorial16_Sprite = GetSprite ("tutorial02_ja_text16", spritesheet);
			tutorial17_Sprite = GetSprite ("tutorial02_ja_text17", spritesheet);
			tutorialWord_Sprite = GetSprite ("hud02_ja_tutorialWord", spritesheet);
			gapWarning_Sprite = GetSprite ("tutorial02_ja_gapWarning", spritesheet);
			flickWarning_Sprite = GetSprite ("hud_ja_flickWarning", spritesheet);
			slideWarning_Sprite = GetSprite ("hud_ja_slideWarning", spritesheet);
			tapWarning_Sprite = GetSprite ("hud_ja_tapWarning", spritesheet);
			tap2Warning_Sprite = GetSprite ("hud_ja_tap2Warning", spritesheet);
			slideButton_Sprite = GetSprite ("hud_ja_slideButton", spritesheet);
			jumpLeftButton_Sprite = GetSprite ("hud_ja_jumpLeftButton", spritesheet);
			jumpRightButton_Sprite = GetSprite ("hud_ja_jumpRightButton", spritesheet);
			retryButton_Sprite = GetSprite ("hud_ja_retry_up", spritesheet);
			retryButtonDown_Sprite = GetSprite ("hud_ja_retry_down", spritesheet);
			quitButton_Sprite = GetSprite ("hud_ja_quit_up", spritesheet);
			quitButtonDown_Sprite = GetSprite ("hud_ja_quit_down", spritesheet);
			resumeButton_Sprite = GetSprite ("hud_ja_resume_up", spritesheet);
			resumeButtonDown_Sprite = GetSprite ("hud_ja_resume_down", spritesheet);
			highScoreWords_Sprite = GetSprite ("hud_ja_highScore", spritesheet);
			currentScoreWords_Sprite = GetSprite ("hud_ja_currentScore", spritesheet);
			skip_Sprite = GetSprite ("tutorial_ja_skip", spritesheet);
			shoeTapL_Sprite = GetSprite ("hud_ja_tapL", spritesheet);
			shoeTapR_Sprite = GetSprite ("hud_ja_tapR", spritesheet);
		} else {
			startButtonUp_Sprite = GetSprite ("homescreen-hd_start_up", spritesheet);
			startButtonDown_Sprite = GetSprite ("homescreen-hd_start_down", spritesheet);
			highScoresButtonUp_Sprite = GetSprite ("homescreen-hd_highscores_up", spritesheet);
			highScoresButtonDown_Sprite = GetSprite ("homescreen-hd_highscores_down", spritesheet);
			optionsButtonUp_Sprite = GetSprite ("homescreen-hd_options_up", spritesheet);
			optionsButtonDown_Sprite = GetSprite ("homescreen-hd_options_down", spritesheet);
			highScoreHolder_Sprite = GetSprite ("homescreen-hd_scoreholder", spritesheet);
			creditsText_Sprite = GetSprite ("homescreen-hd_credits", spritesheet);
			musicText_Sprite = GetSprite ("homescreen-hd_music", spritesheet);
			sfxText_Sprite = GetSprite ("homescreen-hd_sfx", spritesheet);
			tutorialText_Sprite = GetSprite ("homescreen-hd_tutorial", spritesheet);
			tutorial1_Sprite = GetSprite ("tutorial-hd_text1", spritesheet);
			tutorial2_Sprite = GetSprite ("tutorial-hd_text2", spritesheet);
			tutorial3_Sprite = GetSprite ("tutorial-hd_text3", spritesheet);
			tutorial4_Sprite = GetSprite ("tutorial-hd_text4", spritesheet);
			tutorial5_Sprite = GetSprite ("tutorial-hd_text5", spritesheet);
			tutorial6_Sprite = GetSprite ("tutorial-hd_text6", spritesheet);
			tutorial7_Sprite = GetSprite ("tutorial-hd_text7", spritesheet);
			tutorial8_Sprite = GetSprite ("tutorial-hd_text8", spritesheet);
			tutorial9_Sprite = GetSprite ("tutorial-hd_text9", spritesheet);
			tutorial10_Sprite = GetSprite ("tutorial-hd_text10", spritesheet);
			tutorial11_Sprite = GetSprite ("tutorial02-hd_text11", spritesheet);
			tutorial12_Sprite = GetSprite ("tutorial02-hd_text12", spritesheet);
			tutorial13_Sprite = GetSprite ("tutorial02-hd_text13", spritesheet);
			tutorial14_Sprite = GetSprite ("tutorial02-hd_text14", spritesheet);
			tutorial15_Sprite = GetSprite ("tutorial02-hd_text15", spritesheet);
			tutorial16_Sprite = GetSprite ("tutorial02-hd_text16", spritesheet);
			tutorial17_Sprite = GetSprite ("tutorial02-hd_text17", spritesheet);
			tutorialWord_Sprite = GetSprite ("hud02-hd_tutorialWord", spritesheet);
			gapWarning_Sprite = GetSprite ("tutorial02-hd_gapWarning", spritesheet);
			flickWarning_Sprite = GetSprite ("hud-hd_flickWarning", spritesheet);
			slideWarning_Sprite = GetSprite ("hud-hd_slideWarning", spritesheet);
			tapWarning_Sprite = GetSprite ("hud-hd_tapWarning", spritesheet);
			tap2Warning_Sprite = GetSprite ("hud-hd_tap2Warning", spritesheet);
			slideButton_Sprite = GetSprite ("hud-hd_slideButton", spritesheet);
			jumpLeftButton_Sprite = GetSprite ("hud-hd_jumpLeftButton", spritesheet);
			jumpRightButton_Sprite = GetSprite ("hud-hd_jumpRightButton", spritesheet);
			retryButton_Sprite = GetSprite ("hud-hd_retry_up", spritesheet);
			retryButtonDown_Sprite = GetSprite ("hud-hd_retry_down", spritesheet);
			quitButton_Sprite = GetSprite ("hud-hd_quit_up", spritesheet);
			quitButtonDown_Sprite = GetSprite ("hud-hd_quit_down", spritesheet);
			resumeButton_Sprite = GetSprite ("hud-hd_resume_up", spritesheet);
			resumeButtonDown_Sprite = GetSprite ("hud-hd_resume_down", spritesheet);
			highScoreWords_Sprite = GetSprite ("hud-hd_highScore", spritesheet);
			currentScoreWords_Sprite = GetSprite ("hud-hd_currentScore", spritesheet);
			skip_Sprite = GetSprite ("tutorial-hd_skip", spritesheet);
			shoeTapL_Sprite = GetSprite ("hud-hd_tapL", spritesheet);
			shoeTapR_Sprite = GetSprite ("hud-hd_tapR", spritesheet);
		}
        // From here on, each sprite is shared by all languages and is looked up by its "-hd" name.
        // GetSprite strips "-hd" from both sides, so a sprite named with "-sd" or "-shd" also
        // matches.
        moreGamesButtonUp_Sprite = GetSprite ("brianadds-hd_moregames_up", spritesheet);
        moreGamesButtonDown_Sprite = GetSprite ("brianadds-hd_moregames_down", spritesheet);
        Moon01_Sprite = GetSprite ("groundstuffs-hd_moon1", spritesheet);
        Moon02_Sprite = GetSprite ("groundstuffs-hd_moon2", spritesheet);
        Moon03_Sprite = GetSprite ("groundstuffs-hd_moon3", spritesheet);
        Moon04_Sprite = GetSprite ("groundstuffs-hd_moon4", spritesheet);
        rpig1_Sprite = GetSprite ("ace_rpig-hd_rpig", spritesheet);
        rpigBlink1_Sprite = GetSprite ("ace_rpig-hd_rpig_blink", spritesheet);
        rpig2_Sprite = GetSprite ("ace_rpig-hd_rpig1", spritesheet);
        rpigBlink2_Sprite = GetSprite ("ace_rpig-hd_rpig1_blink", spritesheet);
        rpig3_Sprite = GetSprite ("ace_rpig-hd_rpig2", spritesheet);
        rpigBlink3_Sprite = GetSprite ("ace_rpig-hd_rpig2_blink", spritesheet);
        boulders01_Sprite = GetSprite ("groundstuffs-hd_bigrock", spritesheet);
        boulders02_Sprite = GetSprite ("groundstuffs-hd_rockboy", spritesheet);
        copterbones_Sprite = GetSprite ("groundstuffs-hd_copter_fossil", spritesheet);
        dino_Sprite = GetSprite ("groundstuffs-hd_dino", spritesheet);
        rockLrg_Sprite = GetSprite ("groundstuffs-hd_rock_lrg", spritesheet);
        rockMed_Sprite = GetSprite ("groundstuffs-hd_rock_med", spritesheet);
        rockSm_Sprite = GetSprite ("groundstuffs-hd_rock_sm", spritesheet);
        flickyAngrySpin_Sprite = GetSprite ("baddies-hd_redflicky_spin", spritesheet);
        flickySpin_Sprite = GetSprite ("baddies-hd_flicky_spin", spritesheet);
        aceRun1_Sprite = GetSprite ("ace_rpig-hd_run_1", spritesheet);
        aceRun2_Sprite = GetSprite ("ace_rpig-hd_run_2", spritesheet);
        aceRun3_Sprite = GetSprite ("ace_rpig-hd_run_3", spritesheet);
        aceRun4_Sprite = GetSprite ("ace_rpig-hd_run_4", spritesheet);
        aceRun5_Sprite = GetSprite ("ace_rpig-hd_run_5", spritesheet);
        aceRun6_Sprite = GetSprite ("ace_rpig-hd_run_6", spritesheet);
        aceRun7_Sprite = GetSprite ("ace_rpig-hd_run_7", spritesheet);
        aceRun8_Sprite = GetSprite ("ace_rpig-hd_run_8", spritesheet);
        aceRun9_Sprite = GetSprite ("ace_rpig-hd_run_9", spritesheet);
        aceRun10_Sprite = GetSprite ("ace_rpig-hd_run_10", spritesheet);
        aceRun11_Sprite = GetSprite ("ace_rpig-hd_run_11", spritesheet);
        aceRun12_Sprite = GetSprite ("ace_rpig-hd_run_12", spritesheet);
        aceJump1_Sprite = GetSprite ("ace_rpig-hd_jump1", spritesheet);
        aceJump2_Sprite = GetSprite ("ace_rpig-hd_jump2", spritesheet);
        aceJump3_Sprite = GetSprite ("ace_rpig-hd_jump3", spritesheet);
        aceJump4_Sprite = GetSprite ("ace_rpig-hd_jump4", spritesheet);
        aceJump5_Sprite = GetSprite ("ace_rpig-hd_jump5", spritesheet);
        aceJump6_Sprite = GetSprite ("ace_rpig-hd_jump6", spritesheet);
        aceJump7_Sprite = GetSprite ("ace_rpig-hd_jump7", spritesheet);
        aceBoost1_Sprite = GetSprite ("ace_rpig-hd_boost1", spritesheet);
        aceBoost2_Sprite = GetSprite ("ace_rpig-hd_boost2", spritesheet);
        aceBoost3_Sprite = GetSprite ("ace_rpig-hd_boost3", spritesheet);
        aceBoost4_Sprite = GetSprite ("ace_rpig-hd_boost4", spritesheet);
        aceBoost5_Sprite = GetSprite ("ace_rpig-hd_boost5", spritesheet);
        aceBoost6_Sprite = GetSprite ("ace_rpig-hd_boost6", spritesheet);
        aceBoost7_Sprite = GetSprite ("ace_rpig-hd_boost7", spritesheet);
        aceShoot_Sprite = GetSprite("ace_rpig-hd_aceShoot", spritesheet);
        aceShootJumping_Sprite = GetSprite ("ace_rpig-hd_aceShoot2", spritesheet);

        pop_Sprite = GetSprite("baddies-hd_pop", spritesheet);    
		zap_Sprite = GetSprite("baddies-hd_zap", spritesheet);
        reticle_Sprite = GetSprite("hud-hd_reticle", spritesheet);  
        // Sixteen game-over messages taken from five sheets: indices 0–2 come from sheet 01, 3–5
        // from 02, 6–8 from 03, 9–12 from 04 (four frames) and 13–15 from 05. For example, index
        // 10 is the second frame of sheet 04.
        gameOverMsgSpriteArray = new Sprite[16];
        gameOverMsgSpriteArray[0] = GetSprite("deadscreens01-hd_0", spritesheet);
        gameOverMsgSpriteArray[1] = GetSprite("deadscreens01-hd_1", spritesheet);
        gameOverMsgSpriteArray[2] = GetSprite("deadscreens01-hd_2", spritesheet);
        gameOverMsgSpriteArray[3] = GetSprite("deadscreens02-hd_0", spritesheet);
        gameOverMsgSpriteArray[4] = GetSprite("deadscreens02-hd_1", spritesheet);
        gameOverMsgSpriteArray[5] = GetSprite("deadscreens02-hd_2", spritesheet);
        gameOverMsgSpriteArray[6] = GetSprite("deadscreens03-hd_0", spritesheet);
        gameOverMsgSpriteArray[7] = GetSprite("deadscreens03-hd_1", spritesheet);
        gameOverMsgSpriteArray[8] = GetSprite("deadscreens03-hd_2", spritesheet);
        gameOverMsgSpriteArray[9] = GetSprite("deadscreens04-hd_0", spritesheet);
        gameOverMsgSpriteArray[10] = GetSprite("deadscreens04-hd_1", spritesheet);
        gameOverMsgSpriteArray[11] = GetSprite("deadscreens04-hd_2", spritesheet);
        gameOverMsgSpriteArray[12] = GetSprite("deadscreens04-hd_3", spritesheet);
        gameOverMsgSpriteArray[13] = GetSprite("deadscreens05-hd_0", spritesheet);
        gameOverMsgSpriteArray[14] = GetSprite("deadscreens05-hd_1", spritesheet);
        gameOverMsgSpriteArray[15] = GetSprite("deadscreens05-hd_2", spritesheet);
        grue1_Sprite = GetSprite("groundstuffs-hd_grue1", spritesheet);
		grue2_Sprite = GetSprite ("groundstuffs-hd_grue2", spritesheet);
        shoesR_Sprite = GetSprite("hud-hd_shoesR", spritesheet);
        shoesL_Sprite = GetSprite("hud-hd_shoesL", spritesheet);  
        dash1_Sprite = GetSprite("ace_rpig-hd_dash1", spritesheet);
        dash2_Sprite = GetSprite("ace_rpig-hd_dash2", spritesheet);        
		// Unlike the other names, these two have "_hd" with no dash, so RemoveSuffix leaves them
		// unchanged and the sprite names must match exactly.
		moregames_loading_Sprite = GetSprite("loading_hd", spritesheet);
		moregames_error_Sprite = GetSprite("connectionerror_hd", spritesheet);              
        number0 = GetSprite("numbers-hd_0", spritesheet);
        number1 = GetSprite("numbers-hd_1", spritesheet);
        number2 = GetSprite("numbers-hd_2", spritesheet);
        number3 = GetSprite("numbers-hd_3", spritesheet);
        number4 = GetSprite("numbers-hd_4", spritesheet);
        number5 = GetSprite("numbers-hd_5", spritesheet);
        number6 = GetSprite("numbers-hd_6", spritesheet);
        number7 = GetSprite("numbers-hd_7", spritesheet);
        number8 = GetSprite("numbers-hd_8", spritesheet);
        number9 = GetSprite("numbers-hd_9", spritesheet);
        
        
	     // Drops this local reference to the sprite array once every field has been assigned. The
	     // chosen sprites are still referenced by the static fields.
	     spritesheet = null;
	     
	   
	    Material[] materials = Resources.LoadAll<Material>("Shaders");
	    // Matched by name after suffix removal, in the same way as sprites. The result is null if
	    // no material in Resources/Shaders has that name.
	    generic2DMaterial = GetMaterial("SpriteShader", materials);    
	     materials = null;
	       
      
	    // Resources.Load fetches the controller asset by path, and Instantiate makes a copy of it.
	    // The cast is needed because Instantiate returns a plain Object.
	    ace_run = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/ace_run", typeof(UnityEngine.RuntimeAnimatorController)));
	    ace_slide= (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/ace_slide", typeof(UnityEngine.RuntimeAnimatorController)));
	    ace_hurt = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/ace_hurt", typeof(UnityEngine.RuntimeAnimatorController))); 
	    redRpig = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/redRpig", typeof(UnityEngine.RuntimeAnimatorController))); 
	    chunkers_idle = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/chunkers_idle", typeof(UnityEngine.RuntimeAnimatorController))); 
	    chunkers_puke = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/chunkers_puke", typeof(UnityEngine.RuntimeAnimatorController))); 
	    chunkers_pop = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/chunkers_pop", typeof(UnityEngine.RuntimeAnimatorController))); 
	    shoeL_anim = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/feetLeft", typeof(UnityEngine.RuntimeAnimatorController))); 
		shoeR_anim = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/feetRight", typeof(UnityEngine.RuntimeAnimatorController))); 
		shoeRun_anim = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/feetRun", typeof(UnityEngine.RuntimeAnimatorController))); 
		flicky1_anim = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/flicky", typeof(UnityEngine.RuntimeAnimatorController))); 
		flicky2_anim = (UnityEngine.RuntimeAnimatorController)GameObject.Instantiate(Resources.Load("Textures/Animations/flickyRed", typeof(UnityEngine.RuntimeAnimatorController))); 
	          
		

        
        
        // Only finds an object that is active in the scene that is loaded when Awake runs.
        adImage = GameObject.Find("adImage");
        

        // The comparison with 1 turns the stored integer into a bool: a stored 1 gives true, and 0
        // or a missing key gives false.
        SFXOff = (PlayerPrefs.GetInt("com.zallerex.lastaceofspace.sfxoff") == 1) ? true : false;
        MusicOff = (PlayerPrefs.GetInt("com.zallerex.lastaceofspace.musicoff") == 1) ? true : false;
        // A missing key reads as 0, so a fresh install starts with a high score of 0.
        highScore = PlayerPrefs.GetInt("com.zallerex.lastaceofspace.highscore");
        int tutorialOffCheck = PlayerPrefs.GetInt ("com.zallerex.lastaceofspace.tutorialoff");
		// The value 0, including an unset key, turns the tutorial on. Any other stored value, not
		// only 1, turns it off.
		if (tutorialOffCheck == 0) {
			tutorialOn = true;
		} else {
			tutorialOn = false;
		}
		
		
      
        
        achievement1 = true;
        achievement2 = true;
        achievement3 = true;
        achievement4 = true;
        achievement5 = true;
  
       
       
       

        // Together with orthographicSize 320 below, this sets up the layout: the view is 640 units
        // tall, and subtracting (480, 320) moves a layout point such as (480, 320) to (0, 0).
        screenOffset = new Vector2(480, 320);
        gameSpeed = 1.65f;
       
       
        // Asks Unity to render at 60 frames per second.
        UnityEngine.Application.targetFrameRate = 60;
        
        Debug.Log("Screen RES:" + UnityEngine.Screen.currentResolution.width + " x " + UnityEngine.Screen.currentResolution.height
              + " ASPECT:" + UnityEngine.Camera.main.aspect);
        // An orthographic size of 320 makes the camera show 640 world units vertically.
        // Camera.main must exist when Awake runs, because this line and the logs around it read it
        // directly.
        Camera.main.orthographicSize = 320;
        Debug.Log("ORTH " + UnityEngine.Camera.main.orthographicSize);
        Debug.Log("POS: " + UnityEngine.Camera.main.transform.position.y);
		
       // Each of these lines needs a scene object with exactly this name and an AudioSource
       // holding the clip. The objects are looked up once here, so they must be present and active
       // when Awake runs.
       AceJumpSound = GameObject.Find("AceJumpSound").audio.clip;
       SlideSound = GameObject.Find("SlideSound").audio.clip;
	   RpigEat1Sound = GameObject.Find("RpigEat1Sound").audio.clip;
   	   RpigEat2Sound = GameObject.Find("RpigEat2Sound").audio.clip;
	   RpigEat3Sound = GameObject.Find("RpigEat3Sound").audio.clip;
       FalldownSound = GameObject.Find("FalldownSound").audio.clip;
       ExplosionSound = GameObject.Find("ExplosionSound").audio.clip;
		AceHit1Sound = GameObject.Find("AceHit1Sound").audio.clip;
		AceHit2Sound = GameObject.Find("AceHit2Sound").audio.clip;
		AceHit3Sound = GameObject.Find("AceHit3Sound").audio.clip;
		AceHit4Sound = GameObject.Find("AceHit4Sound").audio.clip;
		AceHit5Sound = GameObject.Find("AceHit5Sound").audio.clip;
		BalloonPopSound = GameObject.Find("BalloonPopSound").audio.clip;
		Chunkers1Sound = GameObject.Find("Chunkers1Sound").audio.clip;
		Chunkers2Sound = GameObject.Find("Chunkers2Sound").audio.clip;
       Chunkers3Sound = GameObject.Find("Chunkers3Sound").audio.clip;
		Copterpop1Sound = GameObject.Find("Copterpop1Sound").audio.clip;
		Copterpop2Sound = GameObject.Find("Copterpop2Sound").audio.clip;
		Copterpop3Sound = GameObject.Find("Copterpop3Sound").audio.clip;
		Copterpop4Sound = GameObject.Find("Copterpop4Sound").audio.clip;
		FlickySound = GameObject.Find("FlickySound").audio.clip;
		Footstep1Sound = GameObject.Find("Footstep1Sound").audio.clip;
		Footstep2Sound = GameObject.Find("Footstep2Sound").audio.clip;
       Footstep3Sound = GameObject.Find("Footstep3Sound").audio.clip;
		GreatSound = GameObject.Find("GreatSound").audio.clip;
		KnifeSound = GameObject.Find("KnifeSound").audio.clip;
		LazerSound = GameObject.Find("LazerSound").audio.clip;
		MonsterGurgleSound = GameObject.Find("MonsterGurgleSound").audio.clip;
		RedFlickySound = GameObject.Find("RedFlickySound").audio.clip;
		ReticleSound = GameObject.Find("ReticleSound").audio.clip;
       RocketboostSound = GameObject.Find("RocketboostSound").audio.clip;
       RocketshipDownSound = GameObject.Find("RocketshipDownSound").audio.clip;
		YikesSound = GameObject.Find("YikesSound").audio.clip;
		PauseSound = GameObject.Find("PauseSound").audio.clip;
		UnpauseSound = GameObject.Find("UnpauseSound").audio.clip;
		IntroGuitarSound = GameObject.Find("IntroGuitarSound").audio.clip;
        GameThemeSound = GameObject.Find("GameThemeSound").audio.clip;
        MenuThemeSound = GameObject.Find("MenuThemeSound").audio.clip;
        
        // The gurgle source is given its clip and set to loop here. Other code then only needs to
        // call Play or Stop on it.
        monsterGurgle_AudioSource.clip = MonsterGurgleSound;
        monsterGurgle_AudioSource.loop = true;
    }
    
    void Start()
    {
        // Only logs; all setup happens in Awake, which Unity runs before Start.
        Debug.Log("START");
    }
	
	// Update is called once per frame
	void Update () 
    {    
	    
	    // GetMouseButtonUp(0) is true only in the frame the left button is released. This
	    // re-enables button presses once per release.
	    if(Input.GetMouseButtonUp(0))
	    {
	       canButtonDown = true;
	     
	    }
	
	}
	
	/// <summary>
	/// Shifts a layout x into the camera's space by subtracting screenOffset.x. With the offset set
	/// in Awake, x = 600 gives 120 and x = 0 gives -480.
	/// </summary>
	public static float iPositionX(float x)	
	{
	    float newX = x - screenOffset.x;
	    return newX;
	}
   
    /// <summary>
    /// Same shift on y: with screenOffset.y = 320, y = 0 gives -320 (the lower edge of a
    /// 640-unit-tall view centered on 0) and y = 640 gives 320.
    /// </summary>
    public static float iPositionY(float y)
	{	
		float newY = y - screenOffset.y;
        
        return newY;
	}
	
	// Must declare sprites in GlobalsScript to access outside script.
	public static Sprite GetNumberSprite(int myNumber)
	{
           // Values 0 to 9 return the matching digit sprite. Any other value, such as 12 or -1,
           // falls through the switch and returns number0, so callers must split a score into
           // single digits first.
           switch(myNumber)
           {
              case 0:
              	return number0;
              
              case 1:
              	return number1;
              
              case 2:
              	return number2;
              
              case 3:
              	return number3;
              
              case 4:
              	return number4;
              
              case 5:
              	return number5;
              
              case 6:
              	return number6;
              
              case 7:
              	return number7;
              
              case 8:
              	return number8;
              
              case 9:
              	return number9;
              
           
           
           }
        return number0;
	}
	
	
	
	/// <summary>
	/// The resolution tags that RemoveSuffix strips, in this order. None of them is contained in
	/// another, so removing "-sd" or "-hd" first never cuts into "-shd".
	/// </summary>
	public static string[] suffixes = new string[] { "-sd", "-hd", "-shd" };
	public static bool isIPad = false;
    public static float resFactor = 2f;
    
	/// <summary>
	/// Strips the resolution tags from the requested name and from each sprite's name, then returns
	/// the first sprite whose stripped name equals the stripped request. For example,
	/// "ace_rpig-hd_run_1" becomes "ace_rpig_run_1" and also matches a sprite named
	/// "ace_rpig-shd_run_1". It returns null when nothing matches.
	/// </summary>
	public static Sprite GetSprite(string name, Sprite[] sprites) {
		name = RemoveSuffix(name);
		
		foreach(Sprite sprite in sprites) {
			string spriteName = RemoveSuffix(sprite.name);
			if(spriteName.Equals(name))
				return sprite;
		}
		return null;
	}

	/// <summary>
	/// Works like GetSprite, but over materials: it returns the first material whose name, with
	/// tags stripped, equals the stripped request, and null if there is none.
	/// </summary>
	public static Material GetMaterial(string name, Material[] materials) {
		name = RemoveSuffix(name);
		
		foreach(Material material in materials) {
			string materialName = RemoveSuffix(material.name);
			if(materialName.Equals(name))
				return material;
		}
		return null;
	}

	
	/// <summary>
	/// string.Replace removes every occurrence of each tag, anywhere in the string and not only at
	/// the end. "tutorial02-hd_text11" becomes "tutorial02_text11", while a name with no dash
	/// before the tag, such as "loading_hd", stays unchanged.
	/// </summary>
	private static string RemoveSuffix(string name) {
		for (int i = 0; i < suffixes.Length; i++)
			name = name.Replace(suffixes[i], string.Empty);
		return name;
	}
		
	/// <summary>
	/// Called with the Google Play connection result after connect in Awake. Both branches are
	/// empty, so success and failure lead to the same behavior.
	/// </summary>
	private void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
        if(result.IsSuccess) {
            
        } else {
               
        }
    }


}
