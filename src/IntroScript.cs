/*
 * Plays the intro splash sequence. Start finds three splash objects and a black screen by name,
 * and plays the non-looping intro guitar clip. Update then slides the splashes right one after
 * another. The black screen fades out at the start and fades back in once the last splash arrives
 * or the mouse is clicked, and the game then moves on to the main menu.
 */
using UnityEngine;

public class IntroScript : MonoBehaviour
{
	private GameObject ace;
	private GameObject rpig;
	private GameObject slimeMonster;
	private GameObject blackScreen;
	private bool sceneFinished;
	private float rPigBlinkTimer;

	void Awake ()
	{
	}

	void Start ()
	{
		ace = GameObject.Find ("aceSplash");
		rpig = GameObject.Find ("rpigSplash");
		slimeMonster = GameObject.Find ("slimeSplash");

		blackScreen = GameObject.Find ("blackScreen");
		// The screen starts fully opaque so the scene fades in from black; Update lowers alpha by
		// 2 per second, so the fade takes half a second.
		blackScreen.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		blackScreen.transform.position = new Vector3 (0f, 0f, blackScreen.transform.position.z);
		blackScreen.SetActive (true);

		sceneFinished = false;
		rPigBlinkTimer = 0;

		// Make sure we're playing intro guitar lick and set proper values
		GlobalsScript.musicSource.Stop ();
		GlobalsScript.musicSource.clip = GlobalsScript.IntroGuitarSound;
		GlobalsScript.musicSource.loop = false;
		// SFXOff mutes this clip by setting its volume to 0; the clip still plays.
		if (GlobalsScript.SFXOff) {
			GlobalsScript.musicSource.volume = 0;
		} else {
			GlobalsScript.musicSource.volume = 0.5f;
		}
		GlobalsScript.musicSource.Play ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only one splash moves in a frame: each one advances at 200 units per second once the one
		// before it has reached x 700.
		if (ace.transform.position.x < 700) {
			ace.transform.position = new Vector3 (ace.transform.position.x + (200 * Time.deltaTime), ace.transform.position.y, ace.transform.position.z);
		} else if (rpig.transform.position.x < 700) {
			// Animate floaty rpig!
			if (!GlobalsScript.rpigUp) {
				// The bob height and direction live in GlobalsScript, so they carry over from
				// earlier values; rpig swings between -10 and 20 at 60 units per second.
				GlobalsScript.rpigY -= 60 * Time.deltaTime;
				rpig.transform.localPosition = new Vector3 (rpig.transform.position.x + (200 * Time.deltaTime), GlobalsScript.rpigY, rpig.transform.localPosition.z);
				if (GlobalsScript.rpigY <= -10) {
					GlobalsScript.rpigUp = true;
				}
			} else {
				GlobalsScript.rpigY += 60 * Time.deltaTime;
				rpig.transform.localPosition = new Vector3 (rpig.transform.position.x + (200 * Time.deltaTime), GlobalsScript.rpigY, rpig.transform.localPosition.z);
				if (GlobalsScript.rpigY >= 20) {
					GlobalsScript.rpigUp = false;
				}
			}

			// Animate rpig's blinking
			if (rPigBlinkTimer > 0) {
				rPigBlinkTimer -= 10 * Time.deltaTime;
				if (rPigBlinkTimer <= 0) {
					rpig.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.rpigBlink1_Sprite;
				}
			} else if (rPigBlinkTimer > -1) {
				rPigBlinkTimer -= 10 * Time.deltaTime;
			} else {
				rpig.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.rpig1_Sprite;
				// The integer Random.Range excludes its maximum, so this gives 10 to 26, which is
				// 1.0 to 2.6 seconds until the next blink.
				rPigBlinkTimer = Random.Range (0, 17) + 10;
			}
		} else if (slimeMonster.transform.position.x < 700) {
			slimeMonster.transform.position = new Vector3 (slimeMonster.transform.position.x + (200 * Time.deltaTime), slimeMonster.transform.position.y, slimeMonster.transform.position.z);
			if (slimeMonster.transform.position.x >= 700) {
				sceneFinished = true;
			}
		}

		// Flash in and out of scene
		if (sceneFinished) {
			// Flash it in scene!
			if (!blackScreen.activeInHierarchy) {
				blackScreen.SetActive (true);
			}

			Color tempD = blackScreen.GetComponent<SpriteRenderer> ().color;
			tempD.a = Mathf.MoveTowards (tempD.a, 1f, Time.deltaTime * 2f);
			blackScreen.GetComponent<SpriteRenderer> ().color = tempD;
			// The exact comparison works because MoveTowards lands exactly on its target.
			if (blackScreen.GetComponent<SpriteRenderer> ().color.a == 1) {
				GlobalsScript.musicSource.Stop ();
				// If validToPlay is false, the screen stays black, the music stays stopped, and no
				// level loads.
				if (GlobalsScript.validToPlay) {
					Application.LoadLevel ("MainMenu");
				}
			}
		} else {
			Color temp = blackScreen.GetComponent<SpriteRenderer> ().color;
			temp.a = Mathf.MoveTowards (temp.a, 0f, Time.deltaTime * 2f);
			blackScreen.GetComponent<SpriteRenderer> ().color = temp;

			if (blackScreen.GetComponent<SpriteRenderer> ().color.a == 0 && blackScreen.activeInHierarchy == true) {
				blackScreen.SetActive (false);
			}
		}

		// A left click skips the remaining splashes by starting the closing fade at once.
		if (Input.GetMouseButtonDown (0) && !sceneFinished) {
			sceneFinished = true;
		}
	}
}
