/*
 * Plays the opening cutscene one frame at a time as a numbered state machine. When the cutscene
 * fades to black, it restores the play scene and restarts the game. It also shows the game-over
 * screen, scrolls the floor tiles and moves three kinds of enemy. All methods share fields of the
 * partial class, such as cutSceneTimer, quickShootCounter, speedModifier, hurtTimer and
 * rocketPigActivatedCounter. Movement is scaled by Time.deltaTime, and a nonzero quickShootCounter
 * slows scrolling to 6 units per second, ignoring speedModifier. A hit on the cat is recorded by
 * setting hurtTimer to 1 and lowering changeSpeedModifier, not by ending the run here.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using UnityEngine;

public partial class GameScript : MonoBehaviour {
	
	/// <summary>
	/// Each call advances cutSceneState (0 through 7, then CUTSCENE_FINISHED) by one frame. Each
	/// state counts cutSceneTimer down by deltaTime, acts once the timer goes below zero, and then
	/// loads the timer for the next state. After the state branch, every call advances
	/// rocketshipThrottle and fades the black screen: in when finished, out otherwise.
	/// </summary>
	private void StepThroughCutscene() {
		// State 0: the ship waits out cutSceneTimer and then flies down and left at 360 and 260
		// units per second until its local y is no longer above -220.
		if(cutSceneState==0) {
			if(cutsceneRocketship.transform.localPosition.y>-220) {
				// Clamping to exactly 0 makes the ==0 test below true on every later frame, so the
				// descent starts on the frame the timer goes negative. The sound is started only
				// if it is not already playing.
				if(cutSceneTimer<0) {
					cutSceneTimer=0;
					
					if(GlobalsScript.SFXOff==false) {
						if(rocketshipDown_AudioSource.isPlaying==false) {
							rocketshipDown_AudioSource.clip = GlobalsScript.RocketshipDownSound;
	        				rocketshipDown_AudioSource.Play();
						}
					}
				} else {
					cutSceneTimer -= 1*Time.deltaTime;
				}
				if(cutSceneTimer==0) {
					cutsceneRocketship.transform.localPosition = new Vector3(cutsceneRocketship.transform.localPosition.x-360*Time.deltaTime, cutsceneRocketship.transform.localPosition.y-260*Time.deltaTime, cutsceneRocketship.transform.localPosition.z);
					// rocketshipThrottle cycles from 0 to 1 about eight times a second, so the
					// ship alternates between a -12 and a 0 degree tilt depending on which half of
					// the cycle it is in.
					if(cutsceneRocketship.transform.rotation.z!=-12 && rocketshipThrottle>0.5f) {
						cutsceneRocketship.transform.rotation = Quaternion.Euler(0,0,-12);
					} else if(cutsceneRocketship.transform.rotation.z!=0 && rocketshipThrottle<0.5f) {
						cutsceneRocketship.transform.rotation = Quaternion.Euler(0,0,0);
					}
				}
			} else {
				// The ship has landed: hide it, then enter state 1 with 2.5 seconds of shaking and
				// a 0.1 second flash interval.
				cutsceneRocketship.SetActive(false);
				cutSceneState=1;
				cutSceneTimer=2.5f;
				cutSceneFlashTimer=0.1f;
				if(GlobalsScript.SFXOff==false) {
					explosion_AudioSource.clip = GlobalsScript.ExplosionSound;
	        		explosion_AudioSource.Play();
					GlobalsScript.audio.PlayOneShot(GlobalsScript.AceHit2Sound);
				}
			}
		} else if(cutSceneState==1) {
			// State 1 swings both layers at 30 degrees per second between roughly +0.25 and -0.25
			// degrees. cameraShakeLeft holds the current direction and flips at each bound.
			if(cameraShakeLeft==false) {
				if(actionLayer.transform.rotation.z<Quaternion.Euler(0,0,0.25f).z) {
					actionLayer.transform.Rotate(0,0,30*Time.deltaTime);
					bgLayer.transform.Rotate(0,0,30*Time.deltaTime);
				} else {
					cameraShakeLeft = true;
				}
			} else {
				if(actionLayer.transform.rotation.z>Quaternion.Euler(0,0,-0.25f).z) {
					actionLayer.transform.Rotate(0,0,-30*Time.deltaTime);
					bgLayer.transform.Rotate(0,0,-30*Time.deltaTime);
				} else {
					cameraShakeLeft = false;
				}
			}
			// Every 0.1 seconds the flash toggles visibility, giving about 25 toggles over the 2.5
			// second shake.
			if(cutSceneFlashTimer<0) {
				fartFlash.GetComponent<SpriteRenderer>().color = new Color (255f/255f, 255f/255f, 255f/255f, 250f/255f);
				fartFlash.SetActive(!fartFlash.activeInHierarchy);
				cutSceneFlashTimer=0.1f;
			} else {
				cutSceneFlashTimer -= 1*Time.deltaTime;
			}
			// Leaving the shake puts both layers back to zero rotation, so later states start
			// level.
			if(cutSceneTimer<0) {
				cutSceneTimer=0;
				cutSceneState=2;
				fartFlash.SetActive(false);
				actionLayer.transform.rotation = Quaternion.Euler(0,0,0);
				bgLayer.transform.rotation = Quaternion.Euler(0,0,0);
			} else {
				cutSceneTimer -= 1*Time.deltaTime;
			}
		} else if(cutSceneState==2) {
			// State 2: the cat walks right at 200 units per second until iPositionX(500), then
			// switches to a still sprite and starts a 3 second state 3.
			if(cat.transform.localPosition.x<GlobalsScript.iPositionX(500)) {
				cat.transform.localPosition = new Vector3(cat.transform.localPosition.x+200*Time.deltaTime, cat.transform.localPosition.y, cat.transform.localPosition.z);
			} else {
				// The Animator is disabled so that the fixed sprite set next is not overwritten by
				// the animation.
				cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
				cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite = GlobalsScript.aceRun12_Sprite;
				cutSceneTimer=3;
				cutSceneState=3;
				if(GlobalsScript.SFXOff==false) {
					GlobalsScript.monsterGurgle_AudioSource.Play();
				}
			}
			// rpig trails at 160 units per second up to iPositionX(410), with its y tied to the
			// cat's y plus rocketPigY.
			if(rpig.transform.localPosition.x<GlobalsScript.iPositionX(410)) {
				rpig.transform.localPosition = new Vector3(rpig.transform.localPosition.x+160*Time.deltaTime, cat.transform.localPosition.y+rocketPigY, rpig.transform.localPosition.z);
			}
		} else if(cutSceneState==3) {
			//keep aceRun12 as cat sprite
			if(cutSceneTimer<0) {
				cutSceneTimer=0.5f;
				cutSceneState=4;
			} else {
				cutSceneTimer -= 1*Time.deltaTime;
			}
			// The checks below are staged on the same 3 second countdown: the question mark
			// appears after 0.5 s, the cat turns after 1 s and rpig turns after 1.5 s. Each is
			// guarded so it fires only once.
			if(cutSceneTimer<2) {
				if(cat.transform.localScale.x>0) {
					cat.transform.Find("aceAnim").transform.localScale = new Vector3(-1, 1, 1);
				}
			}
			if(cutSceneTimer<1.5f) {
				if(rpig.transform.localScale.x>0) {
					rpig.transform.localScale = new Vector3(-100, 100, 1);
				}
			}
			if(cutSceneTimer<2.5f) {
				if(cutSceneQuestionMark.activeInHierarchy==false) {
					// The question mark is placed in world space 40 left of and 120 above the cat.
					cutSceneQuestionMark.transform.position = new Vector3(cat.transform.position.x-40, cat.transform.position.y+120, cutSceneQuestionMark.transform.position.z);
					cutSceneQuestionMark.SetActive(true);
				}
			}
			// rpig keeps following the cat's y even after it has stopped moving in x.
			if(rpig.transform.localPosition.x<GlobalsScript.iPositionX(410)) {
				rpig.transform.localPosition = new Vector3(rpig.transform.localPosition.x+160*Time.deltaTime, cat.transform.localPosition.y+rocketPigY, rpig.transform.localPosition.z);
			} else {
				rpig.transform.localPosition = new Vector3(rpig.transform.localPosition.x, cat.transform.localPosition.y+rocketPigY, rpig.transform.localPosition.z);
			}
		} else if(cutSceneState==4) {
			// State 4: after 0.5 s, show the exclamation tilted -30 degrees above the cat, hold
			// the jump sprite and start a 1 second state 5.
			if(cutSceneTimer<0) {
				cutSceneTimer=0;
				cutSceneExclamation.transform.position = new Vector3(cat.transform.position.x+10, cat.transform.position.y+110, cutSceneExclamation.transform.position.z);
				cutSceneExclamation.transform.rotation = Quaternion.Euler(0,0,-30);
				cutSceneExclamation.SetActive(true);
				cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
				cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite = GlobalsScript.aceJump5_Sprite;
				// Emptying this makes the CompareOrdinal in state 5 differ, so the run controller
				// is reinstalled.
				currentCatAnimation = string.Empty;
				cutSceneTimer=1;
				cutSceneState=5;
				if(GlobalsScript.SFXOff==false) {
					GlobalsScript.audio.PlayOneShot(GlobalsScript.AceHit1Sound);
				}
			} else {
				cutSceneTimer -= 1*Time.deltaTime;
			}
			if(rpig.transform.localPosition.x<GlobalsScript.iPositionX(410)) {
				rpig.transform.localPosition = new Vector3(rpig.transform.localPosition.x+160*Time.deltaTime, cat.transform.localPosition.y+rocketPigY, rpig.transform.localPosition.z);
			} else {
				rpig.transform.localPosition = new Vector3(rpig.transform.localPosition.x, cat.transform.localPosition.y+rocketPigY, rpig.transform.localPosition.z);
			}
		} else if(cutSceneState==5) {
			// State 5 holds the jump pose until its 1 second runs out, then hides both markers,
			// restores the facing scales and re-enables running.
			if(cutSceneTimer<0) {
				cutSceneTimer=0;
			} else {
				cutSceneTimer -= 1*Time.deltaTime;
			}
			Debug.Log("CUTSCENE 5");
			if(cutSceneTimer==0) {
				cutSceneExclamation.SetActive(false);
				cutSceneQuestionMark.SetActive(false);
				cat.transform.Find("aceAnim").transform.localScale = new Vector3(1, 1, 1);
				rpig.transform.localScale = new Vector3(100, 100, 1);
				if(string.CompareOrdinal(currentCatAnimation, "catRunningAction")!=0) {
					cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
					cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.ace_run;
					currentCatAnimation = "catRunningAction";
				}
				cutSceneState = 6;
				// With the timer at 0, state 6 first subtracts one frame through its else branch,
				// then runs its movement from the next frame on.
				cutSceneTimer=0;
			}
		} else if(cutSceneState==6) {
			Debug.Log("CUTSCENE 6");
			if(cutSceneTimer<0) {
				// State 6: the monster moves right at 200 units per second to iPositionX(1160).
				// The cat runs at 400 and rpig at 480 until the cat reaches iPositionX(1040),
				// after which only the monster keeps moving.
				if(monster.transform.localPosition.x<GlobalsScript.iPositionX(1160)) {
					monster.transform.localPosition = new Vector3(monster.transform.localPosition.x+200*Time.deltaTime, monster.transform.localPosition.y, monster.transform.localPosition.z);
					if(cat.transform.localPosition.x<GlobalsScript.iPositionX(1040)) {
						cat.transform.localPosition = new Vector3(cat.transform.localPosition.x+400*Time.deltaTime, cat.transform.localPosition.y, cat.transform.localPosition.z);
						rpig.transform.localPosition = new Vector3(rpig.transform.localPosition.x+480*Time.deltaTime, cat.transform.localPosition.y+rocketPigY+200*Time.deltaTime, rpig.transform.localPosition.z);
					}
				} else {
					// A half-second pause follows before the sequence ends.
					cutSceneState=7;
					cutSceneTimer=0.5f;
				}
			} else {
				cutSceneTimer -= 1*Time.deltaTime;
			}
		} else if(cutSceneState==7) {
			if(cutSceneTimer<0) {
				// The black screen is centred and made fully transparent here; the block below
				// then fades it in.
				cutSceneState=CUTSCENE_FINISHED;
				blackScreen.transform.position = new Vector3(0, 0, blackScreen.transform.position.z);
				blackScreen.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
				blackScreen.SetActive(true);
			} else {
				cutSceneTimer -= 1*Time.deltaTime;
			}
		}
		// The throttle ramps from 0 to 1 in about 1/8 second and wraps. It runs in every state,
		// but only state 0 reads it.
		rocketshipThrottle+=8*Time.deltaTime;
		if(rocketshipThrottle>1) {
			rocketshipThrottle = 0;
		}
		// Alpha rises by 2 per second, so the fade takes about half a second. MoveTowards stops
		// exactly at 1, which lets the equality test below fire.
		if(cutSceneState==CUTSCENE_FINISHED) {
			if(blackScreen.activeInHierarchy) {
				if(blackScreen.GetComponent<SpriteRenderer>().color.a<1) {
					Color currentColor = blackScreen.GetComponent<SpriteRenderer> ().color;
					currentColor.a = Mathf.MoveTowards (currentColor.a, 1, Time.deltaTime * 2f);
					blackScreen.GetComponent<SpriteRenderer> ().color = currentColor;
				}
			}
			// Resets everything the cutscene may have changed, whatever state it reached, so the
			// run starts from the same scene each time.
			if(blackScreen.GetComponent<SpriteRenderer>().color.a==1) {
				if(skipText.activeInHierarchy) {
					skipText.SetActive(false);
				}
				if(cutsceneRocketship.activeInHierarchy) {
					cutsceneRocketship.SetActive(false);
				}
				cutSceneQuestionMark.SetActive(false);
				cutSceneExclamation.SetActive(false);
				monstrometer.SetActive(true);

				actionLayer.transform.rotation = Quaternion.Euler(0,0,0);
				bgLayer.transform.rotation = Quaternion.Euler(0,0,0);

				cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
				cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.ace_run;
				currentCatAnimation = "catRunningAction";
				
				cat.transform.Find("aceAnim").transform.localScale = new Vector3(1, 1, 1);
				rpig.transform.localScale = new Vector3(100, 100, 1);
				// rpig goes back to its stored rpig_position rather than staying where the
				// cutscene left it.
				rpig.transform.position=rpig_position;
				
				//stops sound when cut scene skipped
				rocketshipDown_AudioSource.Stop();
				explosion_AudioSource.Stop();
				GlobalsScript.monsterGurgle_AudioSource.Stop();
				
				// In the tutorial outside ace mode, the background sprites are made fully
				// transparent and the monster is parked at x -900 and hidden. Only the pause
				// button and tutorial word appear. Otherwise the jump, slide, pause and score
				// controls are shown.
				if(GlobalsScript.tutorialOn && GlobalsScript.aceMode==false) {
					rpig.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					floor_1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					floor_2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					back1_1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					back1_2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					back2_1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					back2_2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					mountain1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					mountain2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					mountain3.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					cloud1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					cloud2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					wisp1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					wisp2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					hill1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					hill2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					building1.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					building2.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f, 0f/255f);
					rocketship.SetActive(false);
					backgroundFlubby.SetActive(false);
					moon.SetActive(false);

					monsterDistance=100;
					monster.transform.localPosition = new Vector3(-900, -5, monster.transform.localPosition.z);
					monster.SetActive(false);
					monsterIcon.SetActive(false);
					theMeter.SetActive(false);

					pauseButton.SetActive(true);
					tutorialWord.SetActive(true);
					tutorialWord.renderer.enabled=true;
					tutorialWord.transform.position = new Vector3(305, 285, tutorialWord.transform.position.z);
					scoreObject.SetActive(false);
				} else {
					jumpLeftButton.SetActive(true);
					jumpRightButton.SetActive(true);
					slideButton.SetActive(true);
					pauseButton.SetActive(true);
					scoreObject.SetActive(true);
				}
				
				// The cat is placed at a fixed world start position before the game reset.
				cat.transform.position=new Vector3(-320, -84, cat.transform.position.z);
				
				GlobalsScript.cutSceneFinished=true;
				ResetGame();
			}
		} else {
			// Outside the finished state, alpha drops toward 0 at 2 per second, so a black screen
			// left visible clears in about half a second.
			Color currentColor = blackScreen.GetComponent<SpriteRenderer> ().color;
			currentColor.a = Mathf.MoveTowards (currentColor.a, 0, Time.deltaTime * 2f);
			blackScreen.GetComponent<SpriteRenderer> ().color = currentColor;
		}
	}

	/// <summary>
	/// Marks the player dead and copies the current sky gradient colour to deadSky so the game-over
	/// backdrop matches the moment of death. It then shows the stars and a message and handles the
	/// high score.
	/// </summary>
	private void AceDied() {
		GlobalsScript.isDead = true;
		
		deadSky.GetComponent<SpriteRenderer>().color = backgroundGradient.GetComponent<SpriteRenderer>().color;
		if(stars.activeInHierarchy==false) {
			stars.SetActive(true);
		}
		gameOverScreen.SetActive(true);
		
		// The guard stops the random message from being picked again if this runs while the
		// message is already shown.
		if(gameOverMsg.activeInHierarchy==false) {
			gameOverMsg.GetComponent<SpriteRenderer>().sprite = RandomGameOverMsg();
			gameOverMsg.SetActive(true);
		}
		
		bool newHighScore=false;
		// The comparison is strictly greater, so tying the best score is not a new high score. The
		// new value is stored in PlayerPrefs at once.
		if(score>GlobalsScript.highScore) {
			GlobalsScript.highScore = score;
			PlayerPrefs.SetInt("com.zallerex.lastaceofspace.highscore", GlobalsScript.highScore);
			newHighScore=true;
		}
		
		// The leaderboard submission happens only for a new best score and only when the
		// connection singleton reports it is initialized.
		if(newHighScore && SA_Singleton<GooglePlayConnection>.instance.isInitialized) {
			SA_Singleton<GooglePlayManager>.instance.submitScoreById("YOUR_LEADERBOARD_ID", score);
		}
		
		DisplayGameOverScores();
	}
	
	 /// <summary>
	 /// Two floor tiles leapfrog: the one with the smaller x is the front, and only the front is
	 /// moved. The back is then placed 958 units to its right, that is 960 minus 2, so the tiles
	 /// overlap slightly.
	 /// </summary>
	 private void MoveFloor() {
		//one has to be behind the other
		GameObject front;
		GameObject back;
		if(floor_1.transform.localPosition.x<floor_2.transform.localPosition.x) {
			front = floor_1;
			back = floor_2;
		} else {
			front = floor_2;
			back = floor_1;
		}
		
		if(front.activeInHierarchy==true) {
			// When a tile passes x 0, nextModule becomes current and willPullNext is set.
			// nextPulled and currentFloor stop the same tile from triggering again.
			if(front.transform.localPosition.x<0 && nextPulled==false && currentFloor!=front) {
				//pull the next one
				currentModule = nextModule;
				currentFloor = front;
				willPullNext=true;
				nextPulled=true;
				
				if(currentModule==5 && readyForModule5==true) {
					readyForModule5=false;
				}
			}
		} else if(back.activeInHierarchy==true) {
			if(back.transform.localPosition.x<0 && nextPulled==false && currentFloor!=back) {
				//pull the next one
				currentModule = nextModule;
				currentFloor = back;
				willPullNext=true;
				nextPulled=true;
				
				if(currentModule==5 && readyForModule5==true) {
					readyForModule5=false;
				}
			}
		}
		
		
		// Once the front reaches iPositionX(-480) with no pull pending, it is deactivated and
		// nextPulled is cleared so the next tile can trigger.
		if(front.transform.localPosition.x<=GlobalsScript.iPositionX(-480) && front.activeInHierarchy==true && willPullNext==false) {
			front.SetActive(false);
			nextPulled = false;
		} else {
			// The speed is 2 units per second in module 5 while rocketPigActivatedCounter is below
			// 0, and 200 otherwise, both scaled by speedModifier. For example, at 60 fps with a
			// speedModifier of 1.5, the tile moves 200/60*1.5 = 5 units per frame.
			if(currentModule==5 && rocketPigActivatedCounter<0) {
				front.transform.localPosition = new Vector3(front.transform.localPosition.x-2f*Time.deltaTime*speedModifier, front.transform.localPosition.y, front.transform.localPosition.z);
			} else {
				if(quickShootCounter==0) {
					front.transform.localPosition = new Vector3(front.transform.localPosition.x-200f*Time.deltaTime*speedModifier, front.transform.localPosition.y, front.transform.localPosition.z);
				} else {
					front.transform.localPosition = new Vector3(front.transform.localPosition.x-6f*Time.deltaTime, front.transform.localPosition.y, front.transform.localPosition.z);
				}
			}
		}
		
		back.transform.localPosition = new Vector3(front.transform.localPosition.x+960-2, front.transform.localPosition.y, front.transform.localPosition.z);
	 }
	
	/// <summary>
	/// &amp;&amp; binds tighter than ||, so the flubby moves when there is no wall, stun or gap
	/// fall, or while sliding with no stun or gap fall. Sliding therefore keeps it moving even when
	/// hitWall is set.
	/// </summary>
	private void MoveFlubby(GameObject flubby) {
		if(!hitWall && stunCounter==0 && isFallingDownGap==false || isSliding && stunCounter==0 && isFallingDownGap==false) {
			// Deactivated once it passes iPositionX(-140).
			if(flubby.transform.localPosition.x<GlobalsScript.iPositionX(-140)) {
				flubby.SetActive(false);
			} else {
				if(currentModule==5 && rocketPigActivatedCounter<0) {
					flubby.transform.localPosition = new Vector3(flubby.transform.localPosition.x-2f*Time.deltaTime*speedModifier, flubby.transform.localPosition.y, flubby.transform.localPosition.z);
				} else {
					if(quickShootCounter==0) {
						flubby.transform.localPosition = new Vector3(flubby.transform.localPosition.x-200f*Time.deltaTime*speedModifier, flubby.transform.localPosition.y, flubby.transform.localPosition.z);
					} else {
						flubby.transform.localPosition = new Vector3(flubby.transform.localPosition.x-6f*Time.deltaTime, flubby.transform.localPosition.y, flubby.transform.localPosition.z);
					}

					

					//if flubby is nearby then pause the whole game as about to hit slide
					if(flubby.transform.localPosition.x<GlobalsScript.iPositionX(400)) {
						// Between iPositionX(-18) and iPositionX(400) is the zone where slides,
						// jumps and hits are settled.
						if(flubby.transform.localPosition.x>GlobalsScript.iPositionX(-18)) {
							Debug.Log("FLUBBY PAUSE");

							// In this tutorial step, once tutorial3SlideCounter is 2, the warning
							// is shown and any slide in progress is cancelled. The tutorial is
							// paused only while the cat is not jumping.
							if(tutorialState==TUTORIAL_HERE_COMES_FLUBBY) {
								if(slideWarning.activeInHierarchy==false) {
									if(tutorial3SlideCounter==2) {
										slideWarning.SetActive(true);
										slideWarning.transform.position = new Vector3(-280, -150, slideWarning.transform.position.z);
										slideCounter=0;
										isSliding=false;
									}
								}
								if(tutorial3SlideCounter==2 && isJumping==false) {
									pauseTutorial=true;
									cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
								}
							}

							// hasSlid is 2 after the body touches the flubby while not sliding; 2
							// disables sliding here.
							if(flubby.GetComponent<EnemyScript>().hasSlid==2) {
								canSlide=false;
							} else {
								canSlide=true;
							}
							//else stay at 0 or stay at 1

							if(flubby.transform.localPosition.x<GlobalsScript.iPositionX(0) || flubby.transform.localPosition.x>GlobalsScript.iPositionX(150)) {
								bypassJump=false;
							} else {
								if(flubby.GetComponent<EnemyScript>().hasSlid==1) {
									bypassJump=true;
								}
							}

							if(rocketPigActivatedCounter<0) {
								bool intersecting = flubby.collider2D.bounds.Intersects(bodySensor.collider2D.bounds);
								if(intersecting) {
									// This penalty is scaled by deltaTime, so it builds up over
									// the frames of contact at 0.3 per second. hurtTimer is
									// started only if it is not already running.
									if(!isSliding && flubby.GetComponent<EnemyScript>().hasSlid!=1) { //if no slide entered and flubby hasn't been jumped already
										flubby.GetComponent<EnemyScript>().hasSlid = 2;
										canSlide=false; //need to reenter mouse button again to slide
										slideCounter=0; //reset slideCounter to cancel slide in progress
										changeSpeedModifier-=0.3f*Time.deltaTime;
										if(hurtTimer==0) {
											hurtTimer=1;
											secondsWOGettingHit=0;
										}
									} else if(!isJumping && flubby.GetComponent<EnemyScript>().hasSlid!=2) { //if no jump entered and flubby hasn't been slid already
										flubby.GetComponent<EnemyScript>().hasSlid = 1;
										hitWall = false; //notify the Jump code to finish jump
										slideCounter=70; //purposefully make slideCounter longer than needed so it looks like the slideCounter begining is cut off
									}
								}
							}
						}
					}

					// The flubby's right edge, its x plus half its collider width, is behind the
					// cat's x, so any slide still running is ended.
					if(flubby.transform.localPosition.x+flubby.collider2D.bounds.size.x/2<cat.transform.localPosition.x) {
						slideCounter=0;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Copterpops are removed past raw x -640. As one approaches between iPositionX(100) and
	/// iPositionX(400), a single quick shoot starts: quickShootCounter becomes 160, quickShootDone
	/// latches, and the cat is frozen on a shoot sprite.
	/// </summary>
	private void MoveCopterpop(GameObject copterpop) {
		if(copterpop.transform.localPosition.x<-640) {
			copterpop.SetActive(false);
		} else {
			//if ace is nearby in quickshoot mode then pause the whole game as about to hit shoot
			if(rocketPigActivatedCounter<0) {
				if(copterpop.transform.localPosition.x<GlobalsScript.iPositionX(400)) {
					if(copterpop.transform.localPosition.x>GlobalsScript.iPositionX(100) && quickShootDone==false && copterpop.activeInHierarchy==true) {
						quickShootDone=true;
						quickShootCounter=160;
						if(rocketPigActivatedCounter<0) {
							//freeze ace
							if(isJumping==true) {
								cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite = GlobalsScript.aceShootJumping_Sprite;
							} else {
								cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite = GlobalsScript.aceShoot_Sprite;
							}
							
							cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
						}
					}
				}
				// Below iPositionX(200) the flag is latched anyway, so a copterpop that jumps past
				// the window in one large frame step cannot start a shoot later.
				if(copterpop.transform.localPosition.x<GlobalsScript.iPositionX(200) && copterpop.activeInHierarchy==true) {
					quickShootDone=true;
				}
			}
			
			// Moves only when there is no wall, stun, quick shoot or gap fall.
			if(!hitWall && stunCounter==0 && quickShootCounter==0 && isFallingDownGap==false) {
				if(quickShootDone==true && copterpop.activeInHierarchy==true) {
					//quick drop
					if(cat.transform.localPosition.y+10>copterpop.transform.localPosition.y) {
						copterpop.transform.localPosition = new Vector3(copterpop.transform.localPosition.x-300*Time.deltaTime*speedModifier, copterpop.transform.localPosition.y+(100+((cat.transform.localPosition.y-copterpop.transform.localPosition.y)/(copterpop.transform.localPosition.x-cat.transform.localPosition.x)))*Time.deltaTime*speedModifier*2, copterpop.transform.localPosition.z);
					} else if(cat.transform.localPosition.y-10<copterpop.transform.localPosition.y) {
						copterpop.transform.localPosition = new Vector3(copterpop.transform.localPosition.x-230*Time.deltaTime*speedModifier, copterpop.transform.localPosition.y-(100+((copterpop.transform.localPosition.y-cat.transform.localPosition.y)/(copterpop.transform.localPosition.x-cat.transform.localPosition.x)))*Time.deltaTime*speedModifier*2, copterpop.transform.localPosition.z);
					}
					// Within 5 units of the cat's x it counts as a hit: the copterpop is removed,
					// hurtTimer starts if idle, the speed drops by 0.04 and one of four sounds
					// plays.
					if(cat.transform.localPosition.x+5>copterpop.transform.localPosition.x) { //ace is too slow and will run into it, if copterpop is right in front
						copterpop.SetActive(false);
						if(hurtTimer==0) {
							hurtTimer=1;
							secondsWOGettingHit=0;
						}
						changeSpeedModifier-=0.04f;
						//play hurt sound
						if(GlobalsScript.SFXOff==false) {
							// Range(0,4) with ints returns 0 to 3, one for each of the four sounds.
							int r = UnityEngine.Random.Range(0,4);
							if(r==0) {
								GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop1Sound);
							} else if(r==1) {
								GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop2Sound);
							} else if(r==2) {
								GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop3Sound);
							} else if(r==3) {
								GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop4Sound);
							}
						}
					}
				} else if(quickShootDone==false) { //if the copterpop hasn't pooped yet
					// Before the shoot, once x reaches the enemy's copterpopDropX, it dives at 600
					// and 730 units per second, ignoring speedModifier. Before that point it
					// glides at 230 times speedModifier.
					if(copterpop.GetComponent<EnemyScript>().copterpopDropX>=copterpop.transform.localPosition.x) {
						copterpop.transform.localPosition = new Vector3(copterpop.transform.localPosition.x-300*Time.deltaTime*2, copterpop.transform.localPosition.y-365*Time.deltaTime*2, copterpop.transform.localPosition.z);
					} else {
						copterpop.transform.localPosition = new Vector3(copterpop.transform.localPosition.x-230*Time.deltaTime*speedModifier, copterpop.transform.localPosition.y, copterpop.transform.localPosition.z);
					}
				} else {
					copterpop.transform.localPosition = new Vector3(copterpop.transform.localPosition.x-230*Time.deltaTime*speedModifier, copterpop.transform.localPosition.y, copterpop.transform.localPosition.z);
				}
			} else {
				// During a quick shoot it only drifts at 12 and 16 units per second.
				if(quickShootCounter>0) {
					copterpop.transform.localPosition = new Vector3(copterpop.transform.localPosition.x-6*Time.deltaTime*2, copterpop.transform.localPosition.y-8*Time.deltaTime*2, copterpop.transform.localPosition.z);
				}
			}
		}
	}
	
	/// <summary>
	/// Removed below iPositionX(-25). All movement stops while hitWall is set. It scrolls at 200,
	/// at 10 while the cat falls down a gap, and at 6 during a quick shoot.
	/// </summary>
	private void MoveGroundGuy(GameObject groundGuy) {
		if(groundGuy.transform.localPosition.x<GlobalsScript.iPositionX(-25)) {
			groundGuy.SetActive(false);
		} else {
			if(!hitWall) {
				if(quickShootCounter==0) {
					if(isFallingDownGap==false) {
						groundGuy.transform.localPosition = new Vector3(groundGuy.transform.localPosition.x-200*Time.deltaTime*speedModifier, groundGuy.transform.localPosition.y, groundGuy.transform.localPosition.z);
					} else { //moving with the floor
						groundGuy.transform.localPosition = new Vector3(groundGuy.transform.localPosition.x-10*Time.deltaTime*speedModifier, groundGuy.transform.localPosition.y, groundGuy.transform.localPosition.z);
					}
				} else {
					groundGuy.transform.localPosition = new Vector3(groundGuy.transform.localPosition.x-6*Time.deltaTime, groundGuy.transform.localPosition.y, groundGuy.transform.localPosition.z);
				}
				
				// Contact counts only past x -150, for a live enemy that has not hit yet, and
				// while rocketPigActivatedCounter is below 0. hasDamagedPlayer limits each ground
				// guy to one hit and one 0.05 speed penalty.
				if(groundGuy.transform.localPosition.x<-150 && groundGuy.GetComponent<EnemyScript>().hasDamagedPlayer==false && groundGuy.GetComponent<EnemyScript>().isDead==false && rocketPigActivatedCounter<0) {
					bool intersecting = groundGuy.collider2D.bounds.Intersects(bodySensor.collider2D.bounds);
					if(intersecting) {
						if(hurtTimer==0) {
							hurtTimer=1;
							secondsWOGettingHit=0;
						}
						groundGuy.GetComponent<EnemyScript>().hasDamagedPlayer=true;
						changeSpeedModifier-=0.05f;
					}
				}
			}
		}
	}
}
