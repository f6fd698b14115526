/*
 * Runs the title screen: it slides a logo in, flashes white and starts looping menu music, then
 * turns mouse presses and releases into button feedback and actions. Update drives this each frame
 * through two small state machines, introState for the intro and optionsState for the sliding
 * options panel, plus flags that stop one click from acting on two screens. Settings taps flip
 * GlobalsScript flags and save them to PlayerPrefs, and start fades to black and loads the
 * MainGame scene. The more-games button starts LoadMoreGames, which builds downloaded entries into
 * the moreGames list that the back handler in Update also clears.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// Start must run before Update, because Update uses the scene objects that Start finds and caches
/// without checking them for null.
/// </summary>
public class MainMenuScript : MonoBehaviour {
    #region Bugs
    /// <summary>
    /// When set, Update stops fading the black screen out and fades it in instead, then loads
    /// MainGame once alpha reaches exactly 1.
    /// </summary>
    private bool sceneFinished;
    
    /// <summary>
    /// Set by the click that dismisses the logo, so that the release of that same click is
    /// swallowed instead of pressing a title button under the pointer.
    /// </summary>
    private bool sameClickAsIntro;
    /// <summary>
    /// Set when the more-games back button is pressed, so that its release does not also count as a
    /// release over the more-games button underneath and reopen the list.
    /// </summary>
    private bool moreGamesBackThisClick;
    #endregion

    #region Object References
    private GameObject highScoreObject;
    /// <summary>
    /// Index 0 holds the ones digit and index 4 the ten-thousands digit, as SetScore fills them.
    /// </summary>
    private GameObject[] highScoreArray;

    private GameObject aceMenu;
    private GameObject menuButtons;
    private GameObject creditsPage;
    private GameObject settingsPage;

    private GameObject titleMenu;							// parent of the regular buttons
    private GameObject startButton;
    private GameObject optionsButton;
    private GameObject moreGamesButton;
    private GameObject highScoreButton;
    private GameObject highScoreHolder;
    private GameObject whiteFlash;							// the flash that covers the screen on intro
    private GameObject blackScreen;							// the fade to black at end of this screen

    private GameObject optionsMenu;
    private GameObject musicButton;
    private GameObject sfxButton;
    private GameObject tutorialButton;
    private GameObject creditsButton;					// button for showing alternate screen for credits
    private GameObject options_backButton;				// the go back button

    private GameObject creditsText;						// text for showing credits button
    private GameObject musicText;								// text for showing music button
    private GameObject sfxText;							// text for showing sfx button
    private GameObject tutorialText;						// text for showing tutorial button

    /// <summary>
    /// Only the mouse-up handler requires state 0, so the title buttons stay inert while the panel
    /// is moving, open or showing credits.
    /// </summary>
    private int optionsState;								// what is state of options menu (0=off, 1=on the way in, 2=on screen, 3=credits, 4=on the way out)
    private float timer;
    #endregion

    #region Intro State things
    /// <summary>
    /// 0 while the logo slides in, 1 once it has landed and the menu is live; the logo-dismiss
    /// branch in Update sets 2.
    /// </summary>
    private int introState;

    #endregion

    #region More Games Stuff
    /// <summary>
    /// Separate from the local xmlDoc that LoadMoreGames parses into.
    /// </summary>
    private static XmlDocument xmlDoc;
    private static TextAsset textXml;

    /// <summary>
    /// Holds the plist's top-level dictionary from the most recent successful download; its
    /// children alternate between a title node and a per-game dictionary.
    /// </summary>
    private static XmlNode dictNode;
    private GameObject moreGamesScreen;
    private GameObject moreGamesBackButton;
    private GameObject moreGamesStatus;
    /// <summary>
    /// Static list of the entry GameObjects built by LoadMoreGames; the back button and the end of
    /// LoadMoreGames both destroy its contents and clear it.
    /// </summary>
    public static ArrayList moreGames;
    #endregion

    #region Other
    private GameObject zallerexlogo;
    private GameObject jumpTip;
    private GameObject boostTip;

    private GameObject SFXButton;
    private GameObject MusicButton;
    private GameObject ShareButton;

    private GameObject Logo;
    private GameObject ScoreObject;
    private GameObject hateAdsButton;
    private GameObject RateButton;

    /// <summary>
    /// Not read or assigned anywhere in this class.
    /// </summary>
    private GameScript mainGameObject;

    /// <summary>
    /// World position of the last press on the title menu; each release tests it against the same
    /// collider, so a button acts only if press and release both land on it.
    /// </summary>
    private Vector2 mouseDownPosition;
    #endregion

    #region Awake and Start

    /// <summary>
    /// Resets the click-guard flags before Start and the first Update.
    /// </summary>
    void Awake () {
        sceneFinished = false;
        sameClickAsIntro = false;
        moreGamesBackThisClick = false;
    }

    void Start () {
        // high score AO
        highScoreObject = GameObject.Find("HighScore");
        // Five digit slots, which caps the displayed score at five digits; SetScore hides every
        // slot for 100000 and above.
        highScoreArray = new GameObject[5];
        highScoreArray[0] = highScoreObject.transform.Find("ScoreDigit1").gameObject;
        highScoreArray[1] = highScoreObject.transform.Find("ScoreDigit2").gameObject;
        highScoreArray[2] = highScoreObject.transform.Find("ScoreDigit3").gameObject;
        highScoreArray[3] = highScoreObject.transform.Find("ScoreDigit4").gameObject;
        highScoreArray[4] = highScoreObject.transform.Find("ScoreDigit5").gameObject;

        aceMenu = GameObject.Find("aceMenu");
        menuButtons = GameObject.Find("MenuButtons");
        creditsPage = GameObject.Find("CreditsPage");
        settingsPage = GameObject.Find("SettingsPage");

        titleMenu = GameObject.Find("titleMenu");
        startButton = GameObject.Find("startButton");
        optionsButton = GameObject.Find("optionsButton");
        optionsState = 0;
        moreGamesButton = GameObject.Find("MoreGamesButton");
        // Clears the shared open flag in case the previous visit to this scene left the more-games
        // screen open.
        GlobalsScript.moreGamesOpen = false;
        highScoreButton = GameObject.Find("highScoreButton");
        highScoreHolder = GameObject.Find("highScoreHolder");
        creditsText = GameObject.Find("creditsText");
        musicText = GameObject.Find("musicText");
        sfxText = GameObject.Find("sfxText");
        tutorialText = GameObject.Find("tutorialText");

        whiteFlash = GameObject.Find("whiteFlash");
        // The flash stays hidden until the logo lands. It and the black screen are centred at x,y
        // 0 with their own depth kept.
        whiteFlash.SetActive(false);
        whiteFlash.transform.position = new Vector3(0, 0, whiteFlash.transform.position.z);
        blackScreen = GameObject.Find("blackScreen");
        blackScreen.transform.position = new Vector3(0, 0, blackScreen.transform.position.z);
        // The scene starts fully covered; because sceneFinished is false, Update's else branch
        // fades this to transparent at 2 alpha per second, about half a second, and then
        // deactivates it.
        blackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);

        optionsMenu = GameObject.Find("OptionsMenu");
        musicButton = GameObject.Find("musicButton");
        sfxButton = GameObject.Find("sfxButton");
        tutorialButton = GameObject.Find("tutorialButton");
        creditsButton = GameObject.Find("creditsButton");
        options_backButton = GameObject.Find("options_backButton");

        moreGamesScreen = GameObject.Find("MoreGamesScreen");
        moreGamesStatus = GameObject.Find("moreGamesStatus");
        moreGamesBackButton = GameObject.Find("moreGamesBackButton");

        moreGames = new ArrayList();

        // The three toggle buttons mirror the saved GlobalsScript settings, so they must be set
        // here before the options panel can be seen.
        if (GlobalsScript.MusicOff) {
            musicButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOff_Sprite;
        }
        else {
            musicButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOn_Sprite;
        }
        // check for SFX off
        if (GlobalsScript.SFXOff) {
            sfxButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOff_Sprite;
        }
        else {
            sfxButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOn_Sprite;
        }
        // check for tutorial
        if (GlobalsScript.tutorialOn) {
            tutorialButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOn_Sprite;
        }
        else {
            tutorialButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOff_Sprite;
        }

        // The menu buttons appear only once the logo reaches its spot (or a tap snaps it there);
        // credits stay hidden until the credits button is tapped.
        menuButtons.SetActive(false);
        creditsPage.SetActive(false);
        
        introState = 0;
        timer = 2.0f;

        SetScore(GlobalsScript.highScore,highScoreArray);

        // Shifts the score group right as the digit count grows so the digits stay aligned. For
        // example a high score of 345 has three digits and gets x -372. Scores of 100000 or more
        // keep their scene position.
        if (GlobalsScript.highScore < 10) {
            highScoreObject.transform.position = new Vector3(-395.0f,highScoreObject.transform.position.y,highScoreObject.transform.position.z);
        }
        else if (GlobalsScript.highScore < 100) {
            highScoreObject.transform.position = new Vector3(-387.0f,highScoreObject.transform.position.y,highScoreObject.transform.position.z);
        }
        else if (GlobalsScript.highScore < 1000) {
            highScoreObject.transform.position = new Vector3(-372.0f,highScoreObject.transform.position.y,highScoreObject.transform.position.z);
        }
        else if (GlobalsScript.highScore < 10000) {
            highScoreObject.transform.position = new Vector3(-364.0f,highScoreObject.transform.position.y,highScoreObject.transform.position.z);
        }
        else if (GlobalsScript.highScore < 100000) {
            highScoreObject.transform.position = new Vector3(-347.0f,highScoreObject.transform.position.y,highScoreObject.transform.position.z);
        }

        startButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.startButtonUp_Sprite;
        highScoreButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.highScoresButtonUp_Sprite;
        optionsButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.optionsButtonUp_Sprite;
        highScoreHolder.GetComponent<SpriteRenderer>().sprite = GlobalsScript.highScoreHolder_Sprite;

        creditsText.GetComponent<SpriteRenderer>().sprite = GlobalsScript.creditsText_Sprite;
        musicText.GetComponent<SpriteRenderer>().sprite = GlobalsScript.musicText_Sprite;
        sfxText.GetComponent<SpriteRenderer>().sprite = GlobalsScript.sfxText_Sprite;
        tutorialText.GetComponent<SpriteRenderer>().sprite = GlobalsScript.tutorialText_Sprite;


        // When the device language is Japanese, three option labels get different local x
        // positions; only x changes.
        if (Application.systemLanguage == SystemLanguage.Japanese) {
            creditsText.transform.localPosition = new Vector3(-74.0f, creditsText.transform.localPosition.y, creditsText.transform.localPosition.z);
            sfxText.transform.localPosition = new Vector3(-137.0f, sfxText.transform.localPosition.y, sfxText.transform.localPosition.z);
            musicText.transform.localPosition = new Vector3(-120.0f, musicText.transform.localPosition.y, musicText.transform.localPosition.z);
        }
    }
    #endregion

    #region Update!

    void Update () {
        // handle intro!
        if (introState == 0) {
            // move aceMenu logo into place
            if (aceMenu.transform.position.x < -153.0f) {
                // Moves right at 1000 * 0.2 = 200 world units per second until it reaches x -153.
                // At 60 fps that is about 3.3 units a frame, so it can pass -153 slightly before
                // the next check.
                aceMenu.transform.position = new Vector3(aceMenu.transform.position.x + (1000.0f * 0.2f) * Time.deltaTime,aceMenu.transform.position.y,aceMenu.transform.position.z);
            }
            // check if logo is in place
            if (aceMenu.transform.position.x >= -153.0f) {
                // Runs once per intro: the state change keeps this block from repeating on later
                // frames.
                introState = 1;

                whiteFlash.SetActive(true);

                // Sound effects and music are gated separately. The music keeps playing at volume
                // 0 when muted, so the music toggle can unmute it by raising the volume without
                // restarting the clip.
                if (!GlobalsScript.SFXOff) {
                    GlobalsScript.audio.PlayOneShot(GlobalsScript.KnifeSound);
                }

                // play menu theme - we just moved to the menu
                GlobalsScript.musicSource.Stop();
                GlobalsScript.musicSource.clip = GlobalsScript.MenuThemeSound;
                GlobalsScript.musicSource.loop = true; // we wanna loop!
                                                       //check for music toggle
                if (GlobalsScript.MusicOff) {
                    GlobalsScript.musicSource.volume = 0.0f;
                }
                else {
                    GlobalsScript.musicSource.volume = 0.5f;
                }
                GlobalsScript.musicSource.Play();

                // Menu buttons appear in the same frame as the flash and the theme.
                menuButtons.SetActive(true);
            }
        }
        else if (introState == 1) {
            // Fades at half an alpha unit per second, so a flash starting at alpha 1 disappears in
            // two seconds. MoveTowards lands exactly on 0, which lets the equality test below
            // succeed.
            if (whiteFlash.GetComponent<SpriteRenderer>().color.a > 0.0f) {
                Color newColor = whiteFlash.GetComponent<SpriteRenderer>().color;
                newColor.a = Mathf.MoveTowards(newColor.a,0.0f,Time.deltaTime/2.0f);
                whiteFlash.GetComponent<SpriteRenderer>().color = newColor;
                if (whiteFlash.GetComponent<SpriteRenderer>().color.a == 0.0f) {
                    whiteFlash.SetActive(false);
                }
            }

            // move the options menu on screen...
            if (optionsState == 1) { 
                // Slides right at 500 * 1.6 = 800 units per second, then snaps to x 0 because the
                // last step can overshoot. State 2 is when the settings buttons start to respond.
                if (optionsMenu.transform.position.x < 0.0f) {
                    optionsMenu.transform.position = new Vector3(optionsMenu.transform.position.x + (500.0f * 1.6f) * Time.deltaTime,optionsMenu.transform.position.y,optionsMenu.transform.position.z);
                }
                if (optionsMenu.transform.position.x >=  0.0f) {
                    // make sure it stops at the center
                    optionsMenu.transform.position = new Vector3(0.0f,optionsMenu.transform.position.y,optionsMenu.transform.position.z);
                    optionsState = 2;
                }
            }

            // Slides back to x -980 at the same speed and snaps there, then returns to state 0 so
            // the title buttons respond to releases again.
            if (optionsState == 4) { 
                if (optionsMenu.transform.position.x > -980.0f) {
                    optionsMenu.transform.position = new Vector3(optionsMenu.transform.position.x - (500.0f * 1.6f) * Time.deltaTime,optionsMenu.transform.position.y,optionsMenu.transform.position.z);
                }
                if (optionsMenu.transform.position.x <=  -980.0f) {
                    optionsMenu.transform.position = new Vector3(-980.0f,optionsMenu.transform.position.y,optionsMenu.transform.position.z);
                    optionsState = 0;
                }
            }

        }

        #region If Mouse is Down

        // Presses only change sprites and options state; title-button actions such as start,
        // options, high scores and more games wait for the release below.
        if (Input.GetMouseButtonDown(0)) {
            if (introState == 0) {
                // Tapping during the slide snaps the logo to its final x. Update has already
                // handled the intro for this frame, so state 1, the flash and the theme begin on
                // the next frame.
                aceMenu.transform.position = new Vector3(-153.0f,aceMenu.transform.position.y,aceMenu.transform.position.z);
            }
            // While zallerexlogo is set, a tap destroys it, turns MainMenu on, restarts the theme
            // with the same volume rule as the intro, sets introState 2, and marks this click so
            // its release is ignored.
            if (zallerexlogo != null) {
                // activate main menu
                GameObject.Find("MainMenu").SetActive(true);
                // play menu theme - we just moved to the menu
                GlobalsScript.audio.Stop();
                GlobalsScript.musicSource.clip = GlobalsScript.MenuThemeSound;
                GlobalsScript.musicSource.loop = true; // we wanna loop!
                                                       //check for music toggle
                if (GlobalsScript.MusicOff) {
                    GlobalsScript.musicSource.volume = 0.0f;
                }
                else {
                    GlobalsScript.musicSource.volume = 0.5f;
                }
                GlobalsScript.musicSource.Play();
                
                Destroy(zallerexlogo);
                zallerexlogo = null;
                introState = 2;
                sameClickAsIntro = true;
            }

            // Every press check below needs the title menu active in the hierarchy.
            if (titleMenu.activeInHierarchy) {												// I did this cause the start button was appearing in the logo menu
                // The press is turned into world space once, and all button colliders below test
                // this same point.
                Vector2 mouseDown = Camera.main.ScreenToWorldPoint(Input.mousePosition);	// check to make sure any action is being done on the main title screen

                // Saved here for the release handler, which needs to know where the press began.
                mouseDownPosition = mouseDown;

                // Hit tests run even for hidden buttons, so each use below also checks
                // activeInHierarchy.
                bool overStartButton = startButton.collider2D.OverlapPoint(mouseDown);
                bool overMoreGamesButton = moreGamesButton.collider2D.OverlapPoint(mouseDown);
                bool overOptionsButton = optionsButton.collider2D.OverlapPoint(mouseDown);
                bool overOptions_BackButton = options_backButton.collider2D.OverlapPoint(mouseDown);
                bool overhighScoreButton = highScoreButton.collider2D.OverlapPoint(mouseDown);
                
                // only do these things if we are not still on the logo screen (causes the init tap on the logo to effect the main screen)
                if (!sameClickAsIntro && !GlobalsScript.moreGamesOpen) {

                    // Pressed sprites appear only while the options panel is off (state 0); the
                    // release handler puts back the up sprites.
                    if (overStartButton && startButton.activeInHierarchy && optionsState == 0) {
                        startButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.startButtonDown_Sprite;
                    }
                    if (overhighScoreButton && highScoreButton.activeInHierarchy && optionsState == 0) {
                        highScoreButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.highScoresButtonDown_Sprite;
                    }
                    if (overMoreGamesButton && moreGamesButton.activeInHierarchy && optionsState == 0) {
                        moreGamesButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.moreGamesButtonDown_Sprite;
                    }
                    if (optionsState == 0 && overOptionsButton && optionsButton.activeInHierarchy) {
                        optionsButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.optionsButtonDown_Sprite;
                    }
                    // The back button has two meanings. From the settings page (state 2) it starts
                    // the slide out; from credits (state 3) it returns to settings. The else keeps
                    // one press from doing both, because going from 3 to 2 would otherwise also
                    // meet the state 2 test.
                    if (optionsState == 2 && overOptions_BackButton && options_backButton.activeInHierarchy) {
                        optionsState = 4;
                    }
                    else if (optionsState == 3 && overOptions_BackButton && options_backButton.activeInHierarchy) {
                        optionsState = 2;
                        settingsPage.SetActive(true);
                        creditsPage.SetActive(false);
                    }
                    // Settings taps act on press, not release, because the release handler only
                    // runs in state 0.
                    if (optionsState == 2) { 
                        
                        
                        // All four hit tests use the same press point, so overlapping colliders
                        // could toggle more than one setting in one press.
                        bool overMusicButton = musicButton.collider2D.OverlapPoint(mouseDown);
                        bool overSFXButton = sfxButton.collider2D.OverlapPoint(mouseDown);
                        bool overTutorialButton = tutorialButton.collider2D.OverlapPoint(mouseDown);
                        bool overCreditsButton = creditsButton.collider2D.OverlapPoint(mouseDown);
                        
                        // Flips the shared SFX flag that gates every PlayOneShot, shows the
                        // matching on or off sprite, and clears canButtonDown, which the release
                        // handler requires to be true.
                        if (overSFXButton && sfxButton.activeInHierarchy) {
                            GlobalsScript.canButtonDown = false;
                            GlobalsScript.SFXOff = !GlobalsScript.SFXOff;
                            if (GlobalsScript.SFXOff) {
                                sfxButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOff_Sprite;
                            }
                            else {
                                sfxButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOn_Sprite;
                            }

                            // Saved as 1 when SFX is off and 0 when it is on.
                            PlayerPrefs.SetInt("com.zallerex.lastaceofspace.sfxoff",GlobalsScript.SFXOff ? 1 : 0);
                            
                        }
                         
                        // Music is muted by volume, 0 or 0.5, rather than stopped, so the looping
                        // theme keeps its place. The saved value is 1 when music is off.
                        if (overMusicButton && musicButton.activeInHierarchy) {
                            GlobalsScript.canButtonDown = false;
                            GlobalsScript.MusicOff = !GlobalsScript.MusicOff;
                            if (GlobalsScript.MusicOff) {
                                GlobalsScript.musicSource.volume = 0.0f;
                                musicButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOff_Sprite;
                            }
                            else {
                                GlobalsScript.musicSource.volume = 0.5f;
                                musicButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOn_Sprite;
                            }

                            PlayerPrefs.SetInt("com.zallerex.lastaceofspace.musicoff",GlobalsScript.MusicOff ? 1 : 0);
                        }
                        if (overTutorialButton && tutorialButton.activeInHierarchy) {
                            GlobalsScript.canButtonDown = false;
                            GlobalsScript.tutorialOn = !GlobalsScript.tutorialOn;
                            if (GlobalsScript.tutorialOn) {
                                tutorialButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOn_Sprite;
                            }
                            else {
                                tutorialButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.ButtonOff_Sprite;
                            }

                            // Unlike the other two toggles, this flag is saved inverted: 1 means
                            // the tutorial is off and 0 means it is on.
                            PlayerPrefs.SetInt("com.zallerex.lastaceofspace.tutorialoff",GlobalsScript.tutorialOn ? 0 : 1);
                        }
                        // Credits swap pages inside the open panel; state 3 sends the next back
                        // press to the settings page instead of sliding out.
                        if (overCreditsButton && creditsButton.activeInHierarchy) {
                            GlobalsScript.canButtonDown = false;
                            optionsState = 3;
                            settingsPage.SetActive(false);
                            creditsPage.SetActive(true);
                        }
                    }
                }
                // the backbutton on more games screen needs to be active even if the menu is in transition
                // so all buttons shouldn't be under the special element
                // this means we will have to repeat this bit of code
                if (GlobalsScript.moreGamesOpen && moreGamesBackButton.activeInHierarchy) {
                    bool overMoreGamesBackButton = moreGamesBackButton.collider2D.OverlapPoint(mouseDown);
                    if (overMoreGamesBackButton) {
                        GlobalsScript.canButtonDown = false;
                        // Moves the screen off the top and deactivates it; LoadMoreGames sets it
                        // back to 0,0,-2 and activates it on the next open.
                        moreGamesScreen.transform.position = new Vector3(0,2000,0);
                        moreGamesScreen.SetActive(false);
                        GlobalsScript.moreGamesOpen = false;
                        // Destroys all built entries and empties the shared list. If LoadMoreGames
                        // is still downloading, it sees moreGamesOpen false when it finishes and
                        // removes whatever it added after this.
                        foreach (GameObject entry in moreGames) {
                            Destroy(entry);
                        }
                        moreGames.Clear();
                        moreGamesBackThisClick = true;
                    }
                }
            }
        }
        #endregion

        #region If Mouse is Up

        // Releases count only on the title menu, with the options panel off and canButtonDown
        // true.
        if (titleMenu.activeInHierarchy && Input.GetMouseButtonUp(0) && GlobalsScript.canButtonDown && optionsState == 0) {
            // Swallows the release of the click that dismissed the logo; the button checks below
            // resume on the next click.
            if (sameClickAsIntro) {
                sameClickAsIntro = false;
            }
            else if (moreGamesBackThisClick) {
                moreGamesBackThisClick = false;
            }
            else {
                // Each button below acts only if both the release point and the saved press point
                // overlap its collider, so sliding off a button before releasing cancels it. Every
                // up sprite is put back whether or not the button acted.
                Vector2 mouseUp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                bool overStartButton = startButton.collider2D.OverlapPoint(mouseUp);
                bool downStartButton = startButton.collider2D.OverlapPoint(mouseDownPosition);
                // Starts the fade to black handled at the end of Update; the scene load happens
                // only once that fade completes.
                if (overStartButton && downStartButton && startButton.collider2D.OverlapPoint(mouseDownPosition) && optionsState == 0 && startButton.activeInHierarchy) {
                    sceneFinished = true;
                }
                startButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.startButtonUp_Sprite;

                // A press and release on the high-score button open a leaderboard through the
                // GooglePlayManager singleton.
                bool overHighScoreButton = highScoreButton.collider2D.OverlapPoint(mouseUp);
                bool downHighScoreButton = highScoreButton.collider2D.OverlapPoint(mouseDownPosition);
                if (overHighScoreButton && downHighScoreButton && highScoreButton.collider2D.OverlapPoint(mouseDownPosition) 
                    && optionsState == 0 && highScoreButton.activeInHierarchy) {

                    // show leader boards
                    SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID");
                }
                highScoreButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.highScoresButtonUp_Sprite;

                // Starts the options panel slide-in, which Update moves only while introState is
                // 1.
                bool overOptionsButton = optionsButton.collider2D.OverlapPoint(mouseUp);
                bool downOptionsButton = optionsButton.collider2D.OverlapPoint(mouseDownPosition);
                if (overOptionsButton && downOptionsButton && optionsButton.collider2D.OverlapPoint(mouseDownPosition) && optionsState == 0 && optionsButton.activeInHierarchy) {
                    optionsState = 1;
                }
                optionsButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.optionsButtonUp_Sprite;

                // A tap on this button sets moreGamesOpen right away inside LoadMoreGames. That
                // blocks further presses on the title buttons until back is pressed.
                if (moreGamesButton.activeInHierarchy) {
                    bool overMoreGamesButton = moreGamesButton.collider2D.OverlapPoint(mouseUp);
                    bool downMoreGamesButton = moreGamesButton.collider2D.OverlapPoint(mouseDownPosition);
                    if (overMoreGamesButton && downMoreGamesButton) {
                        // load other start
                        StartCoroutine(LoadMoreGames());
                    }
                }
                moreGamesButton.GetComponent<SpriteRenderer>().sprite = GlobalsScript.moreGamesButtonUp_Sprite;
            }
        }
        #endregion

        #region HandleLevelTransition

        // do I need to load a new level?
        if (sceneFinished) {
            // The black screen may have been deactivated after the opening fade, so it is turned
            // back on from alpha 0 before fading in.
            if (!blackScreen.activeInHierarchy) {
                blackScreen.SetActive(true);
                blackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.0f);
            }
            // Fades in at 2 alpha per second, about half a second. MoveTowards stops exactly at 1,
            // so the equality test below does trigger, and MainGame is loaded only after the music
            // has stopped.
            Color newColor = blackScreen.GetComponent<SpriteRenderer>().color;
            newColor.a = Mathf.MoveTowards(newColor.a,1.0f,Time.deltaTime * 2.0f);
            blackScreen.GetComponent<SpriteRenderer>().color = newColor;
            if (blackScreen.GetComponent<SpriteRenderer>().color.a == 1.0f) {
                // stop menu theme - we just left title screen
                GlobalsScript.musicSource.Stop();

                // app.loadlevel
                Application.LoadLevel("MainGame");
            }
        }
        else {
            // While no transition is pending, any remaining black fades out and the object is then
            // turned off.
            Color newColor = blackScreen.GetComponent<SpriteRenderer>().color;
            newColor.a = Mathf.MoveTowards(newColor.a,0.0f,Time.deltaTime * 2.0f);
            blackScreen.GetComponent<SpriteRenderer>().color = newColor;
            if (blackScreen.GetComponent<SpriteRenderer>().color.a == 0.0f && blackScreen.activeInHierarchy) {
                blackScreen.SetActive(false);
            }
        }
        #endregion
    }


    #endregion


    //#Region SetScore Function
    private void SetScore(int _score, GameObject[] _scoreArray) {
        
        // Hides every digit slot first, so a shorter score never leaves stale digits showing, then
        // fills slots from index 0 (ones) upward. For example, 4372 takes the four-digit branch:
        // slot 3 gets 4, slot 2 gets 4372 % 1000 / 100 = 3, slot 1 gets 72 / 10 = 7, and slot 0
        // gets 2. The divisions are integer divisions, so FloorToInt receives values that are
        // already whole.
        for (int i = 0; i < _scoreArray.Length; i++) {
            _scoreArray[i].SetActive(false); 
        }

        // Scores below 10 use only slot 0, so 0 shows a single zero.
        if (_score < 10) {
            _scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(_score);
            _scoreArray[0].SetActive(true);
        }
        else if (_score < 100) {
            // Two digits: for example 58 gives 5 in slot 1 and 8 in slot 0.
            _scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score / 10));
            _scoreArray[1].SetActive(true);

            _scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score % 10));
            _scoreArray[0].SetActive(true);
        }
        else if (_score < 1000) {
            // Three digits: for example 345 gives 3, then 45 / 10 = 4, then 5.
            _scoreArray[2].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score / 100));
            _scoreArray[2].SetActive(true);

            _scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score % 100) / 10));
            _scoreArray[1].SetActive(true);

            _scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score % 10));
            _scoreArray[0].SetActive(true);
        }
        else if (_score < 10000) {

            _scoreArray[3].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score / 1000));
            _scoreArray[3].SetActive(true);

            _scoreArray[2].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score % 1000) / 100));
            _scoreArray[2].SetActive(true);

            _scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score % 100) / 10));
            _scoreArray[1].SetActive(true);

            _scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score % 10));
            _scoreArray[0].SetActive(true);
        }

        else if (_score < 100000) {
            // Five digits: for example 12345 gives 1, 2, 3, 4, 5 in slots 4 down to 0. From 100000
            // up, no branch matches and all slots stay hidden.
            _scoreArray[4].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score / 10000));
            _scoreArray[4].SetActive(true);

            _scoreArray[3].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score % 10000) / 1000));
            _scoreArray[3].SetActive(true);

            _scoreArray[2].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score % 1000) / 100));
            _scoreArray[2].SetActive(true);

            _scoreArray[1].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt((_score % 100) / 10));
            _scoreArray[1].SetActive(true);

            _scoreArray[0].GetComponent<SpriteRenderer>().sprite = GlobalsScript.GetNumberSprite(Mathf.FloorToInt(_score % 10));
            _scoreArray[0].SetActive(true);
        }
    }

    #region Load More Games

    /// <summary>
    /// Started by a full press and release on the more-games button. It marks the screen open,
    /// shows a loading sprite, and brings the screen to the front at z -2. If the device reports no
    /// network, it shows an error sprite and stops. Otherwise it downloads a plist, builds one
    /// hidden sprite entry per game, stacks and scales the entries, and reveals them only if the
    /// screen is still open once every image has loaded.
    /// </summary>
    public IEnumerator LoadMoreGames () {

        GlobalsScript.moreGamesOpen = true;
        moreGamesStatus.renderer.enabled = true;
        moreGamesStatus.GetComponent<SpriteRenderer>().sprite = GlobalsScript.moregames_loading_Sprite;

        moreGamesScreen.transform.position = new Vector3(0,0,-2.0f);
        moreGamesScreen.SetActive(true);
        
        // Logs the reachability value that decides between the error sprite and the download.
        Debug.Log(Application.internetReachability);
        
        // load games!
        if (Application.internetReachability == NetworkReachability.NotReachable) {
            moreGamesStatus.GetComponent<SpriteRenderer>().sprite = GlobalsScript.moregames_error_Sprite;
        }
        else {
            // The coroutine pauses here until the download finishes, and the user can press back
            // meanwhile.
            WWW moreGamesWWW = new WWW("https://www.studio.example/development/adimages/fartypig_moregames.plist");
            yield return moreGamesWWW;
            // If the download fails, the error sprite replaces the loading sprite and no entries
            // are built.
            if (moreGamesWWW.error == null) {
                // LoadXml throws on text that is not valid XML.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(moreGamesWWW.data);
                // The last child of the document is taken as the plist root, and its first child
                // as the top-level dictionary.
                dictNode = xmlDoc.LastChild.FirstChild;
                //get total count of child nodes
                int counter = 0;
                // Counts the dictionary's children; the loop below reads counter / 2 entries. For
                // example, 6 children give 3 entries whose dictionaries sit at indices 1, 3 and 5;
                // an odd count such as 7 also gives 3.
                foreach (XmlElement node in dictNode) {
                    counter++;
                }
                //child 0 is title
                //child 1 is dict1 - this is a dictionary for entry 1
                //child 3 is dict2 - this is a dictionary for entry 2
                //dicts have string(0) - image assetname, string(1) page_iphone, string(2) imagestring, string(3) linkurl
                //children (assetname/page_iphone/imagestring/linkurl)
                for (int x = 0; x < (counter/2); x++) {
                    //grab image url I'm assuming that the xml will only be 512 by 512, change this if not
                    string imageURL = dictNode.ChildNodes.Item((x*2)+1).ChildNodes.Item(2).InnerText;

                    // Each image is downloaded in turn, one yield per entry, so entries are built
                    // strictly in list order.
                    WWW www = new WWW(imageURL);
                    yield return www;
                    // The sprite below is cut from the rectangle 0,0 to 336,71 of this texture,
                    // measured from the bottom-left corner.
                    Texture2D newTexture = new Texture2D(512,512,TextureFormat.ARGB4444,false); // create a 512x512 image, format: ARGB4444, no mipmap
                    www.LoadImageIntoTexture(newTexture); // load the 512x512 texture
                    
                    GameObject moreGamesEntry = new GameObject();
                    moreGamesEntry.AddComponent<SpriteRenderer>();
                    // The pivot is top-centre, so each entry's position marks its top edge. That
                    // is what lets the next entry be placed one height lower.
                    moreGamesEntry.GetComponent<SpriteRenderer>().sprite = Sprite.Create(newTexture,new Rect(0,0,336,71),new Vector2(0.5f,1.0f));
                    // Entries stay hidden while the rest download, which avoids showing a partly
                    // built list.
                    moreGamesEntry.renderer.enabled = false;
                    Vector3 startingPos;

                    //place games, increasing the starting position of the first one below the menu
                    if (moreGames.Count == 0) {
                        // The first entry of a new list starts at 135, 320 in front of the screen
                        // at z -3.
                        startingPos = new Vector3(135.0f,320.0f,-3.0f);
                        moreGamesEntry.transform.position = new Vector3(startingPos.x,startingPos.y,-3.0f);
                    }
                    else {
                        startingPos = ((GameObject)moreGames[moreGames.Count - 1]).transform.position;
                        // Each entry's top is placed at the previous entry's top minus that
                        // entry's rendered height. This relies on the previous entry having
                        // already been scaled below. After back has cleared the list, the next
                        // entry starts again at the top.
                        moreGamesEntry.transform.position = new Vector3(startingPos.x,startingPos.y - ((GameObject)moreGames[moreGames.Count - 1]).renderer.bounds.size.y,-3.0f);
                    }

                    //resize the object to image width desired
                    float targetSize = 700.0f;
                    // Scales uniformly to 700 world units wide. For example, if the entry measures
                    // 3.36 units wide at scale 1, the scale becomes 700 / 3.36 ≈ 208.3 on both
                    // axes, which keeps the 336 to 71 shape and makes it about 147.9 units tall.
                    // The next entry then starts that far lower.
                    float currentSize = moreGamesEntry.renderer.bounds.size.x;
                    Vector3 newScale = moreGamesEntry.transform.localScale;
                    newScale.x = targetSize * newScale.x / currentSize;
                    newScale.y = newScale.x;
                    moreGamesEntry.transform.localScale = newScale;

                    // The link for this entry comes from the fourth string of its dictionary
                    // (index 3) and is stored on the entry's own script.
                    moreGamesEntry.AddComponent<MoreGamesEntryScript>();
                    moreGamesEntry.GetComponent<MoreGamesEntryScript>().gameURL = dictNode.ChildNodes.Item((x*2)+1).ChildNodes.Item(3).InnerText;
                    // The box collider is added after scaling.
                    moreGamesEntry.AddComponent<BoxCollider2D>();

                    // Adding to the list is what makes this entry the reference point for placing
                    // the next one.
                    moreGames.Add(moreGamesEntry);
                }
                // The loading sprite is hidden only after every entry has been built; the entries
                // are then shown together if the screen is still open.
                moreGamesStatus.renderer.enabled = false;
                for (int x = 0; x < moreGames.Count; x++) {
                    if (GlobalsScript.moreGamesOpen) {
                        ((GameObject)moreGames[x]).renderer.enabled = true;
                    }
                }
                // If back was pressed while images were downloading, the entries added after its
                // clear are destroyed here, so a closed screen keeps none of them.
                if (!GlobalsScript.moreGamesOpen) {
                    foreach (GameObject entry in moreGames) {
                        Destroy(entry);
                    }
                    moreGames.Clear();
                }
            }
            else {
                moreGamesStatus.GetComponent<SpriteRenderer>().sprite = GlobalsScript.moregames_error_Sprite;
            }
        }
    }
    #endregion
}
