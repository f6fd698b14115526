/*
 * Routes one pointer event at a time, given as a world-space position and a phase code, to
 * whatever game object lies under that point. Phase 0 records the press origin and handles
 * presses, phase 2 handles drags measured from that origin, and phase 1 handles releases. Most
 * buttons only swap to a "down" sprite on press; their action fires on release, and only if both
 * the press origin and the release point hit the same button. Flags such as gamePaused,
 * quickShootCounter, slideButtonDown, tutorialState and rocketPigActivatedCounter are shared with
 * the rest of the class, which reads and resets them between events. PauseGame, UnpauseGame,
 * DisplayGreat, GrueTapped and KillChunkers are the helpers that these input paths call.
 */
using UnityEngine;

public partial class GameScript : MonoBehaviour {

private void InputScript (Vector2 inputPosition, int touchPhase, bool isTouches) {
		
		Collider2D hit = Physics2D.OverlapPoint (inputPosition);
		
		// The press origin is only recorded here for non-touch input, and every later swipe
		// distance and release test is measured against whatever mouseDownPosition holds.
		if (touchPhase == 0 && !isTouches) {
			mouseDownPosition = inputPosition;
			hasSwiped = false;
		}
		
		
		// This check ignores the phase, so a press, drag or release over the pause button all
		// pause the game. It is skipped while rpigHit is set, and once gamePaused is true it does
		// nothing more.
		if (pauseButton.activeInHierarchy && !rpigHit) {
			bool pauseButtonHit = pauseButton.collider2D.OverlapPoint (inputPosition);
			if (pauseButtonHit && !gamePaused) {
				PauseGame ();
			}
		}
		
		// Any phase over the visible skip text ends the cutscene by setting cutSceneState; the
		// scene only changes once other code reads that state.
		if (!GlobalsScript.cutSceneFinished) {
			bool skipTextHit = skipText.collider2D.OverlapPoint (inputPosition);
			if (skipText.activeInHierarchy && skipTextHit) {
				cutSceneState = CUTSCENE_FINISHED;
			}
		}
		
		// Gameplay presses are only accepted after the game has started and while it is not
		// paused; the pause-menu presses are handled separately further down.
		if (gameStarted && touchPhase == 0 && !gamePaused) {
		
			if (retryButton.activeInHierarchy) {
				// The game-over buttons only react when the game-over screen's y is exactly 0, so
				// a press at any other y, for example while the screen is still moving, is
				// ignored.
				if (gameOverScreen.transform.position.y == 0) {
					bool retryButtonHit = retryButton.collider2D.OverlapPoint (inputPosition);
					if (retryButtonHit && retryButton.activeInHierarchy) {
						// A press only shows the pressed sprite; ResetGame runs on release, where
						// the normal sprite is restored.
						retryButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.retryButtonDown_Sprite;
					}
				}
			}
			
			if (quitButton.activeInHierarchy) {
				if (gameOverScreen.transform.position.y == 0) {
					bool quitButtonHit = quitButton.collider2D.OverlapPoint (inputPosition);
					if (quitButtonHit && quitButton.activeInHierarchy) {
						quitButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.quitButtonDown_Sprite;
					}
				}
			}
			
			
			// While quickShootCounter is positive, each press is queued in copterpopTouchArray and
			// marked with a new reticle. Nothing here removes those entries or reticles.
			if (quickShootCounter > 0) {
        copterpopTouchArray.Add (new Vector2 (inputPosition.x, inputPosition.y));

        
        
        // Each reticle is built from scratch with a sprite, a material, a parent, a scale of 100
        // and z 0.1. An object named "UI Layer" must exist, because GameObject.Find returns null
        // otherwise and .transform then throws.
        GameObject reticle = new GameObject ();
        reticle.AddComponent<SpriteRenderer> ();
        reticle.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.reticle_Sprite;
        reticle.GetComponent<SpriteRenderer> ().material = GlobalsScript.generic2DMaterial;
        reticle.transform.parent = GameObject.Find ("UI Layer").transform;
        reticle.transform.localScale = new Vector3 (100, 100, 1);
        reticle.transform.position = new Vector3 (inputPosition.x, inputPosition.y, 0.1f);

        reticleArray.Add (reticle);
        
        if (!GlobalsScript.SFXOff) {
          GlobalsScript.audio.PlayOneShot (GlobalsScript.ReticleSound);
          }
        
        if (tutorialState == TUTORIAL_THESE_ARE_COPTERPOPS) {
        

          // In the copterpop tutorial step where tutorial4Counter is 2, every queued touch is
          // tested against every copterpop. A hit on an active one shows Great once and unpauses
          // the tutorial. Later hits in the same loop are harmless, because DisplayGreat does
          // nothing while great is still active.
          if (tutorial4Counter == 2 && !greatDisplayedForThisStep) {
            pauseTutorial = false;
            
            foreach (GameObject enemy in copterpopArray) {
              for (int touchCount = 0; touchCount < copterpopTouchArray.Count; touchCount++) {
                bool copterpopHit = enemy.collider2D.OverlapPoint ((Vector2)copterpopTouchArray [touchCount]);
                if (enemy.activeInHierarchy && copterpopHit) {
                  DisplayGreat ();
                  greatDisplayedForThisStep = true;
                }
              }
            }
          }
        }
			}
			
			
		
		
			
			// With no quick-shoot running, a press can pop chunkers, press a jump button or arm
			// the slide button.
			if (quickShootCounter == 0) {
			
				foreach (GameObject enemy in chunkersArray) {
					if (enemy.activeInHierarchy && !enemy.GetComponent<EnemyScript> ().isDead) {
						// Chunkers can only be tapped while their local x exceeds iPositionX(325).
						// Dead ones are skipped, so each chunker is popped only once.
						if (enemy.transform.localPosition.x > GlobalsScript.iPositionX (325)) {
							bool chunkersHit = enemy.collider2D.OverlapPoint (inputPosition);
							if (chunkersHit) {
								KillChunkers (enemy);
							}
						}
					}
				}

              // pauseTutorialActive blocks jump presses during some tutorial steps. At or before
              // TUTORIAL_AWESOME_NOW it is set for TUTORIAL_HERE_COMES_FLUBBY and for any state at
              // or below TUTORIAL_ROCKETPIG. For TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP it is set only
              // while an active gap is left of iPositionX(980) and pauseTutorial is false. Past
              // TUTORIAL_AWESOME_NOW it stays false.
              bool pauseTutorialActive = false;
              if (tutorialState <= TUTORIAL_AWESOME_NOW) {
                if (tutorialState == TUTORIAL_HERE_COMES_FLUBBY) {
                  pauseTutorialActive =  true;
                }
                else if (tutorialState <= TUTORIAL_ROCKETPIG) {
                  pauseTutorialActive = true;
                }

                else if (tutorialState == TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP && (gap1.activeInHierarchy && gap1.transform.position.x < GlobalsScript.iPositionX (980) 
                || gap2.activeInHierarchy && gap2.transform.position.x < GlobalsScript.iPositionX (980)) && !pauseTutorial) {
                  pauseTutorialActive = true;
                }
                
              }

              // Both jump buttons are tested. If one point hits both, the if/else below treats it
              // as the left button.
              bool jumpLeftButtonHit = jumpLeftButton.collider2D.OverlapPoint (inputPosition);
              bool jumpRightButtonHit = jumpRightButton.collider2D.OverlapPoint (inputPosition);
              if (jumpLeftButtonHit || jumpRightButtonHit) {
                
                
                
                if (!pauseTutorialActive) {
                  if (jumpLeftButtonHit) {
                    jumpLeftButtonDown = true;
                  }
                  else {
                    jumpRightButtonDown = true;
                  }

                  // whichButtonPressed is false for left and true for right. It is only latched
                  // while not jumping, so a press in mid-jump leaves the chosen side unchanged.
                  if (!isJumping) {
                    jumpButtonsEngaged = true;
                    if (jumpLeftButtonHit) {
                      whichButtonPressed = false;
                    }
                    else {
                      whichButtonPressed = true;
                    }
                  }
                  
                  // In the jump tutorial the first press shows Great. If the tutorial was paused
                  // waiting for a jump, it is unpaused and tutorial2PausedForJump is set.
                  if (tutorialState == TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP) {
                    if (!greatDisplayedForThisStep) {
                      DisplayGreat ();
                      greatDisplayedForThisStep = true;
                    }
                  
                    if (pauseTutorial) {
                      pauseTutorial = false;
                      DisplayGreat ();
                      greatDisplayedForThisStep = true;
                      tutorial2PausedForJump = true;
                    }
                   
                  }

                }
                
                
                
              }








              

        // A press here only arms slideButtonDown. The slide itself needs a rightward drag in phase
        // 2, and a release clears the flag.
        bool slideButtonHit = slideButton.collider2D.OverlapPoint (inputPosition);

        if (slideButtonHit) {
          slideButtonDown = true;
        }
      }

			
			
			// A grue reacts only while it shows grue1_Sprite. GrueTapped swaps it to grue2_Sprite,
			// so a second tap on the same grue does nothing.
			if (grue1.activeInHierarchy) {
				if (grue1.GetComponent<SpriteRenderer> ().sprite == GlobalsScript.grue1_Sprite) {
					GrueTapped (grue1, inputPosition);
				}
			}
			
			
			if (grue2.activeInHierarchy) {
				if (grue2.GetComponent<SpriteRenderer> ().sprite == GlobalsScript.grue1_Sprite) {
					GrueTapped (grue2, inputPosition);
				}
			}
			
			Debug.Log ("GAH:"+currentModule+" "+GlobalsScript.isDead + " " + rocketPigActivatedCounter);
			
			// In module 5, while alive and with no rocket boost running (counter below 0), the
			// player has to alternate shoe sensors, and tapLeftShoe names the one expected next. A
			// correct tap raises monsterDistance by 0.2 - 0.2 * module5Incrementer / 5: 0.2 at 0,
			// 0.12 at 2, and 0 at 5. A tap on the wrong shoe is ignored.
			if (currentModule == 5 && !GlobalsScript.isDead && rocketPigActivatedCounter < 0) {
				if ((tapLeftShoe && leftShoeSensor.collider2D.OverlapPoint (inputPosition)) || (!tapLeftShoe && rightShoeSensor.collider2D.OverlapPoint (inputPosition))) {
					//TAPPED!!!!!!
					
					monsterDistance += (0.2f - ((0.2f * module5Incrementer) / 5));
				
					UpdateModule5Run ();
				




					// The expected shoe is flipped before the icons update, so the icons below
					// show the next shoe to tap, not the one just tapped.
					tapLeftShoe = !tapLeftShoe;



          // Score and distance only count once the tutorial is past TUTORIAL_AWESOME_NOW.
          if (tutorialState > TUTORIAL_AWESOME_NOW) {
            scoreThrottle = 1;
            score += 1;


            distance += 1;
          }
          
          
          
          
          
					if (!GlobalsScript.SFXOff) {
						// Random.Range with int bounds excludes the upper bound, so this gives 0,
						// 1 or 2, and each footstep sound is equally likely.
						int soundSelect = Random.Range (0, 3);
						if (soundSelect == 0) {
							GlobalsScript.audio.PlayOneShot (GlobalsScript.Footstep1Sound);
						}
						else if (soundSelect == 1) {
							GlobalsScript.audio.PlayOneShot (GlobalsScript.Footstep2Sound);
						}
						else if (soundSelect == 2) {
							GlobalsScript.audio.PlayOneShot (GlobalsScript.Footstep3Sound);
						}
					}
					
					
					
					
					// The tap hint moves to x -1.5 for the left shoe or 1.5 for the right, at y
					// 1.35, keeping its z.
					if (tapLeftShoe) {
						shoeIcon.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.shoesL_Sprite;
						shoeTapIcon.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.shoeTapL_Sprite;
						shoeTapIcon.transform.localPosition = new Vector3 (-1.5f, 1.35f, shoeTapIcon.transform.localPosition.z);
						shoeIcon.GetComponent<Animator> ().runtimeAnimatorController = GlobalsScript.shoeL_anim;
					}
					else {
						shoeIcon.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.shoesR_Sprite;
						shoeTapIcon.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.shoeTapR_Sprite;
						shoeTapIcon.transform.localPosition = new Vector3 (1.5f, 1.35f, shoeTapIcon.transform.localPosition.z);
						shoeIcon.GetComponent<Animator> ().runtimeAnimatorController = GlobalsScript.shoeR_anim;
					}
					// Each correct tap scrolls both floors 70 units left and the bean 35 units,
					// half as far. Nothing moves while hitWall is set or stunCounter is not 0.
					if (floor_1.activeInHierarchy && !hitWall && stunCounter == 0) {
						floor_1.transform.localPosition = new Vector3 (floor_1.transform.localPosition.x - 70, floor_1.transform.localPosition.y, floor_1.transform.localPosition.z);
					}
					if (floor_2.activeInHierarchy && !hitWall && stunCounter == 0) {
						floor_2.transform.localPosition = new Vector3 (floor_2.transform.localPosition.x - 70, floor_2.transform.localPosition.y, floor_2.transform.localPosition.z);
					}
					
					if (bean.activeInHierarchy && !hitWall && stunCounter == 0) {
						bean.transform.localPosition = new Vector3 (bean.transform.localPosition.x - 35, bean.transform.localPosition.y, bean.transform.localPosition.z);
					}
					
					//TAP
				}
			}
			
			
			//ROCKETPIG HIT
			if (beanCounter == 3) {
				// The boost is only offered once beanCounter is exactly 3. Tapping the pig starts
				// it, but not while falling down a gap or in quick-shoot mode.
				bool rpigTapped = rpig.collider2D.OverlapPoint (inputPosition);
				
				if (rpigTapped && !isFallingDownGap && quickShootCounter == 0) {
					// Setting the counter to 3 takes it out of the below-0 range that module 5
					// tapping and sliding need, so both stop while the boost lasts. The old
					// speedModifier is saved before it is forced to 6.
					rocketPigActivatedCounter = 3;
					speedModifierBeforeRocketPig = speedModifier;
					speedModifier = 6;
					
					// beanCounter goes back to 0, so three more beans are needed before the pig
					// can be tapped again.
					beanCounter = 0; //"reset"
					
					rpig.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.rpig1_Sprite;
					rpig.GetComponent<Animator> ().enabled = false;
					
					monsterSpeedModifier = 0;
					
					// The cat's animator is disabled and a still boost sprite is shown.
					// currentCatAnimation records this, so the slide code can tell the slide
					// animation is no longer running and restart it.
					cat.transform.FindChild ("aceAnim").GetComponent<SpriteRenderer> ().sprite = GlobalsScript.aceBoost1_Sprite;
					cat.transform.FindChild ("aceAnim").GetComponent<Animator> ().enabled = false;
					currentCatAnimation = "catBoostAction";
					
					// The pig is placed next to the cat, offset by iPositionX(20) on x and by
					// -iPositionX(50) on y; both offsets use the x helper.
					rpig.transform.localPosition = new Vector3 (cat.transform.localPosition.x + GlobalsScript.iPositionX (20), cat.transform.localPosition.y - GlobalsScript.iPositionX (50), cat.transform.localPosition.z);
					
					rocketPigFart.SetActive (true);
					rocketPigFart.transform.localPosition = new Vector3 (rpig.transform.localPosition.x, rpig.transform.localPosition.y, rocketPigFart.transform.localPosition.z);
					
					
					
					
					// The flash is only restarted at full opacity if it is not already showing,
					// and copterpopFlash is cleared so this flash is not treated as a copterpop
					// one.
					if (!fartFlash.activeInHierarchy) {
						fartFlash.GetComponent<SpriteRenderer> ().color = new Color (1.0F, 1.0F, 1.0F, 1.0F);
						fartFlash.SetActive (true);
						copterpopFlash = false;
					}
					
					// The dash streaks are placed in world space at fixed x values. Their y bases
					// of -180, -120, -60, -80 and -20 are each raised by this increment, so index
					// 0 lands at (1024, -120). pigDashArray needs at least 19 entries, or indexing
					// throws before the loop activates them all.
					float successfulRocketDashYIncrement = 60;
					
					pigDashArray [0].transform.position = new Vector3 (1024f, -180 + successfulRocketDashYIncrement, pigDashArray [0].transform.position.z);
					pigDashArray [1].transform.position = new Vector3 (1760f, -120 + successfulRocketDashYIncrement, pigDashArray [1].transform.position.z);
					pigDashArray [2].transform.position = new Vector3 (1400f, -60 + successfulRocketDashYIncrement, pigDashArray [2].transform.position.z);
					pigDashArray [3].transform.position = new Vector3 (1960f, -180 + successfulRocketDashYIncrement, pigDashArray [3].transform.position.z);
					pigDashArray [4].transform.position = new Vector3 (2680f, -120 + successfulRocketDashYIncrement, pigDashArray [4].transform.position.z);
					pigDashArray [5].transform.position = new Vector3 (2320f, -60 + successfulRocketDashYIncrement, pigDashArray [5].transform.position.z);
					pigDashArray [6].transform.position = new Vector3 (2880f, -180 + successfulRocketDashYIncrement, pigDashArray [6].transform.position.z);
					pigDashArray [7].transform.position = new Vector3 (3600f, -120 + successfulRocketDashYIncrement, pigDashArray [7].transform.position.z);
					pigDashArray [8].transform.position = new Vector3 (3240f, -60 + successfulRocketDashYIncrement, pigDashArray [8].transform.position.z);
					pigDashArray [9].transform.position = new Vector3 (3600f, -180 + successfulRocketDashYIncrement, pigDashArray [9].transform.position.z);
					pigDashArray [10].transform.position = new Vector3 (4160f, -60 + successfulRocketDashYIncrement, pigDashArray [10].transform.position.z);
					pigDashArray [11].transform.position = new Vector3 (1040f, -80 + successfulRocketDashYIncrement, pigDashArray [11].transform.position.z);
					pigDashArray [12].transform.position = new Vector3 (1380, -20 + successfulRocketDashYIncrement, pigDashArray [12].transform.position.z);
					pigDashArray [13].transform.position = new Vector3 (1720, -80 + successfulRocketDashYIncrement, pigDashArray [13].transform.position.z);
					pigDashArray [14].transform.position = new Vector3 (2060, -20 + successfulRocketDashYIncrement, pigDashArray [14].transform.position.z);
					pigDashArray [15].transform.position = new Vector3 (2400, -80 + successfulRocketDashYIncrement, pigDashArray [15].transform.position.z);
					pigDashArray [16].transform.position = new Vector3 (2740, -20 + successfulRocketDashYIncrement, pigDashArray [16].transform.position.z);
					pigDashArray [17].transform.position = new Vector3 (3080, -80 + successfulRocketDashYIncrement, pigDashArray [17].transform.position.z);
					pigDashArray [18].transform.position = new Vector3 (3420, -20 + successfulRocketDashYIncrement, pigDashArray [18].transform.position.z);
					
					foreach (GameObject pigDash in pigDashArray) {
						
						pigDash.SetActive (true);
						
					}
					
					numBoosts++;
					
					if (numBoosts == 5) {
					}
					
					// The letterbox bars are only placed, at y -480 and 480, if they are not
					// already active. An active bar keeps its current position.
					if (!letterbox1.activeInHierarchy) {
						letterbox1.SetActive (true);
						letterbox1.transform.position = new Vector3 (0, -480, letterbox1.transform.position.z);
					}
					
					if (!letterbox2.activeInHierarchy) {
						letterbox2.SetActive (true);
						letterbox2.transform.position = new Vector3 (0, 480, letterbox2.transform.position.z);
					}
					
					if (!GlobalsScript.SFXOff) {
						GlobalsScript.audio.PlayOneShot (GlobalsScript.RocketboostSound);
					}
          
          
          
          // In the rocket pig tutorial step, using the boost unpauses the tutorial and shows
          // Great.
          if (tutorialState == TUTORIAL_THATS_ALL_HE_CAN_TAKE) {
            pauseTutorial = false;
            DisplayGreat ();
          }
          
          
          
				}
			}////ROCKETPIG HIT
			
		}
		
		
		
		
		
		
		
    bool shareButtonHit = shareButton.collider2D.OverlapPoint (inputPosition);
		
		
		// This runs in any phase and even while paused. A hit on the visible share button clears
		// GlobalsScript.canButtonDown.
		if (shareButtonHit && shareButton.activeInHierarchy) {
		
			Texture2D texture = GameObject.Find ("Icon").guiTexture.texture as Texture2D;
		
      
      GlobalsScript.canButtonDown = false;
		}
		
		
		
		
		// Pause-menu presses. Resume and quit only swap sprites here and act on release. The sound
		// and music toggles act at once on press.
		if (gamePaused && touchPhase == 0) {
			if (resumeButton.activeInHierarchy) {
				bool resumeButtonHit = resumeButton.collider2D.OverlapPoint (inputPosition);
				if (resumeButtonHit && resumeButton.activeInHierarchy) {
					resumeButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.resumeButtonDown_Sprite;
				}
			}
			
			
			// The SFX toggle flips the flag, shows the matching on/off sprite and saves the value
			// to PlayerPrefs as 1 or 0.
			bool SFXPauseButtonHit = SFXPauseButton.collider2D.OverlapPoint (inputPosition);
			if (SFXPauseButtonHit && SFXPauseButton.activeInHierarchy) {
				
				GlobalsScript.canButtonDown = false;
				
				GlobalsScript.SFXOff = !GlobalsScript.SFXOff;
				
				if (GlobalsScript.SFXOff) {
					SFXPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOff_Sprite;
				}
				else {
					SFXPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOn_Sprite;
				}
				
				PlayerPrefs.SetInt ("com.zallerex.lastaceofspace.sfxoff", (GlobalsScript.SFXOff ? 1 : 0));
				
			}
			
			bool MusicPauseButtonHit = MusicPauseButton.collider2D.OverlapPoint (inputPosition);
			if (MusicPauseButtonHit && MusicPauseButton.activeInHierarchy) {
			
				GlobalsScript.canButtonDown = false;
				
				// Music is muted through the source volume, 0 when off and 0.5 when on. The choice
				// is saved to PlayerPrefs like the SFX toggle.
				GlobalsScript.MusicOff = !GlobalsScript.MusicOff;
				
				if (GlobalsScript.MusicOff) {
					GlobalsScript.musicSource.volume = 0;
					MusicPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOff_Sprite;
				}
				else {
					GlobalsScript.musicSource.volume = 0.5f;
					MusicPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOn_Sprite;
				}
				
				PlayerPrefs.SetInt ("com.zallerex.lastaceofspace.musicoff", (GlobalsScript.MusicOff ? 1 : 0));
				
			}
			
			
			
			bool quitPauseButtonHit = quitPauseButton.collider2D.OverlapPoint (inputPosition);
			if (quitPauseButtonHit && quitPauseButton.activeInHierarchy) {
			
				GlobalsScript.canButtonDown = false;
				
				quitPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.quitButtonDown_Sprite;
				
			}
			
		}
		
		
		
		
		
		
		
		
		
		// Drag phase: flicking flicky, sliding, and cancelling touchDown once the pointer strays
		// from the origin.
		if (touchPhase == 2 && !gamePaused) {

			
			if (!gamePaused && !GlobalsScript.isDead) {
				if (flicky.activeInHierarchy && quickShootCounter == 0) {
					// swipeDistance is measured from the press origin to the current point, in
					// world units.
					float swipeDistance = Vector2.Distance (mouseDownPosition, inputPosition);
					
					// A flick starts only when the current point is over flicky, flicky has no
					// direction yet, and the drag has covered more than 20 units. If flicky has
					// not been flicked and has not hurt the player, it is marked flicked and its
					// vector is zeroed, so the unit direction can be computed below.
					if (flicky.collider2D.OverlapPoint (inputPosition) && flicky.GetComponent<EnemyScript> ().flickyVector.x == 0 && flicky.GetComponent<EnemyScript> ().flickyVector.y == 0 && swipeDistance > 20) {
						flicky.GetComponent<EnemyScript> ().flickyVector = new Vector2 (mouseDownPosition.x - inputPosition.x, mouseDownPosition.y - inputPosition.y);
						if (!flicky.GetComponent<EnemyScript> ().flickyFlicked && !flicky.GetComponent<EnemyScript> ().hasDamagedPlayer) {
							flicky.GetComponent<EnemyScript> ().flickyFlicked = true;
							flicky.GetComponent<EnemyScript> ().flickyVector = new Vector2 (0, 0);
							
							// The flicky source is stopped first if it is playing, so the clip
							// always restarts. flickyState 1 selects the red clip and any other
							// state the normal one.
							if (!GlobalsScript.SFXOff) {
                if (!GlobalsScript.audioSource_flicky.isPlaying) {
                  if (flicky.GetComponent<EnemyScript> ().flickyState == 1) {
                    GlobalsScript.audioSource_flicky.clip = GlobalsScript.RedFlickySound;
                    GlobalsScript.audioSource_flicky.Play ();
                  }
                  else {
                    GlobalsScript.audioSource_flicky.clip = GlobalsScript.FlickySound;
                    GlobalsScript.audioSource_flicky.Play ();
                  }
                }
                else {
                  GlobalsScript.audioSource_flicky.Stop ();
                  if (flicky.GetComponent<EnemyScript> ().flickyState == 1) {
                    GlobalsScript.audioSource_flicky.clip = GlobalsScript.RedFlickySound;
                    GlobalsScript.audioSource_flicky.Play ();
                  }
                  else {
                    GlobalsScript.audioSource_flicky.clip = GlobalsScript.FlickySound;
                    GlobalsScript.audioSource_flicky.Play ();
                  }
                }
							}
							
							
							// The animator is disabled so the static spin sprite stays shown, the
							// angry one when flickyState is 1.
							flicky.transform.FindChild ("flickyAnim").gameObject.GetComponent<Animator> ().enabled = false;
							
							if (flicky.GetComponent<EnemyScript> ().flickyState == 1) {
								flicky.transform.FindChild ("flickyAnim").gameObject.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.flickyAngrySpin_Sprite;
							}
							else {
								flicky.transform.FindChild ("flickyAnim").gameObject.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.flickySpin_Sprite;
							}
						}
					}
					
					if (flicky.GetComponent<EnemyScript> ().flickyFlicked) {
						
            
          if (tutorialState == TUTORIAL_HERE_IS_FLICKY) {
            if (!greatDisplayedForThisStep) {
              DisplayGreat ();
              greatDisplayedForThisStep = true;
            }
          }

            


						// The direction is only computed while the vector is still zero. Later
						// drag events for the same flick do not change it. For a straight vertical
						// drag the division gives ±infinity, Atan gives ±π/2, and the result is
						// about (0, ±1).
						if (flicky.GetComponent<EnemyScript> ().flickyVector.x == 0 && flicky.GetComponent<EnemyScript> ().flickyVector.y == 0) {
							// Atan returns -π/2 to π/2, so its cosine is never negative. The sign
							// of both parts is flipped below for leftward drags. For example, a drag of (30, 40)
							// gives θ ≈ 0.927, so the vector is (0.6, 0.8).
							float theta = Mathf.Atan ((inputPosition.y - mouseDownPosition.y) / (inputPosition.x - mouseDownPosition.x));
							float xVector = Mathf.Cos (theta);
							float yVector = Mathf.Sin (theta);
							
							if (inputPosition.x < mouseDownPosition.x) {
								xVector *= -1;
								yVector *= -1;
							}
							
							flicky.GetComponent<EnemyScript> ().flickyVector.x = xVector;
							flicky.GetComponent<EnemyScript> ().flickyVector.y = yVector;
						}
					}
					
				}
			}
			
			
			
			
			// A slide needs the slide button armed by a press, a drag more than 40 units to the
			// right of the origin, slideCounter at 0, no quick-shoot and a module other than 5.
			if (slideButtonDown && ((inputPosition.x - mouseDownPosition.x) > 40) && slideCounter == 0 && quickShootCounter == 0 && currentModule != 5) {
				bool slideButtonHit = slideButton.collider2D.OverlapPoint (inputPosition);
				
				// Sliding also needs no rocket boost running and the tutorial past the jump step.
				// The cat must be on the ground, or falling below iPositionX(155) and not down a
				// gap. The current point must still be over the slide button.
				if (rocketPigActivatedCounter < 0 && tutorialState > TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP) {
					Debug.Log ("TRY SLIDE " + isJumping + " " + isFalling);
					if (!isJumping || (isFalling && (cat.transform.localPosition.y < GlobalsScript.iPositionX (155) && !isFallingDownGap))) {
						if (slideButtonHit) {
								isSliding = true;
								// slideCounter set to 70 blocks another slide until other code
								// brings it back to 0.
								slideCounter = 70;
							
							// After the copterpop tutorial, each slide fades the slide button by
							// 0.2 alpha down to a floor. Off iPad it only fades while alpha is
							// above 0.4019608, so from 1.0 it goes 0.8, 0.6, about 0.4 and then
							// stays. On iPad it fades while alpha is at least 0.4.
							if (tutorialState > TUTORIAL_THESE_ARE_COPTERPOPS) {
                if (!GlobalsScript.isIPad) {
                  if (slideButton.GetComponent<SpriteRenderer> ().color.a > 0.4019608f) {
                    Color c = new Color (1.0F, 1.0F, 1.0F, slideButton.GetComponent<SpriteRenderer> ().color.a);
                    c.a -= 0.2f;
                    slideButton.GetComponent<SpriteRenderer> ().color = c;
                  }
                  else if (slideButton.GetComponent<SpriteRenderer> ().color.a >= 0.4019608f) {
                    slideButton.GetComponent<SpriteRenderer> ().color = new Color (slideButton.GetComponent<SpriteRenderer> ().color.r, slideButton.GetComponent<SpriteRenderer> ().color.g, slideButton.GetComponent<SpriteRenderer> ().color.b, slideButton.GetComponent<SpriteRenderer> ().color.a - 0.2f);
                  }
                }
                else {
                  if (slideButton.GetComponent<SpriteRenderer> ().color.a >= 0.4f) {
                    Color c = new Color (1.0F, 1.0F, 1.0F, slideButton.GetComponent<SpriteRenderer> ().color.a);
                    c.a -= 0.2f;
                    slideButton.GetComponent<SpriteRenderer> ().color = c;
                  }
                }
              }
								
								// The controller is only swapped when the cat is not already
								// sliding, so a repeated slide does not restart the animation.
								if (string.CompareOrdinal (currentCatAnimation, "catSlidingAction") != 0) {
									cat.transform.FindChild ("aceAnim").GetComponent<Animator> ().runtimeAnimatorController = GlobalsScript.ace_slide;
									cat.transform.FindChild ("aceAnim").GetComponent<Animator> ().enabled = true;
									currentCatAnimation = "catSlidingAction";
								}
								
								if (!GlobalsScript.SFXOff) {
									GlobalsScript.audio.PlayOneShot (GlobalsScript.SlideSound);
								}

                // In the Flubby tutorial step, a slide while the tutorial is paused unpauses it,
                // counts the slide and hides the slide warning.
                if (tutorialState == TUTORIAL_HERE_COMES_FLUBBY && pauseTutorial) {
                  pauseTutorial = false;
                DisplayGreat ();
                  tutorial3SlideCounter++;
                  if (slideWarning.activeInHierarchy) {
                    slideWarning.SetActive (false);
                  }
                }
                    
                // Disarming here means one press can trigger at most one slide.
                slideButtonDown = false;
                  
						}
					}
				}
				
				
			}
			
			
			
			// Moving more than 10 units from the origin on either axis clears touchDown. For
			// example, an origin of (100, 100) and a current point of (105, 112) clears it because
			// of y.
			if (inputPosition.x > mouseDownPosition.x + 10 || inputPosition.x < mouseDownPosition.x - 10 || inputPosition.y > mouseDownPosition.y + 10 || inputPosition.y < mouseDownPosition.y - 10) {
				touchDown = false;
			}
			
		}
		
		
		// Release phase. The game-over and jump parts need the game unpaused, while resume and
		// pause-quit are handled in either state.
		if (touchPhase == 1) {
		
			if (!gamePaused) {
			
				// This is the class's own flickyFlicked field, not the EnemyScript one set during
				// the drag.
				if (flickyFlicked) {
					flickyFlicked = false;
				}
				slideButtonDown = false;
				
				// Releasing over a jump button clears that button's down flag. A release anywhere
				// else leaves it set.
				bool jumpLeftButtonHit = jumpLeftButton.collider2D.OverlapPoint (inputPosition);
      
        if (jumpLeftButtonHit) {
          jumpLeftButtonDown = false;
        }
        
        bool jumpRightButtonHit = jumpRightButton.collider2D.OverlapPoint (inputPosition);
      
        if (jumpRightButtonHit) {
          jumpRightButtonDown = false;
        }
				
				
				
				
				// Retry fires only when both the press origin and the release point are on the
				// button and tweetNotDone is false. The normal sprite is restored whether or not
				// it fired.
				if (retryButton != null && !tweetNotDone) {
					if (retryButton.activeInHierarchy) {
						if (gameOverScreen.transform.position.y == 0) {
							bool retryButtonHit = retryButton.collider2D.OverlapPoint (inputPosition);
							bool retryButtonHit2 = retryButton.collider2D.OverlapPoint (mouseDownPosition);
							if (retryButtonHit && retryButtonHit2) {
								ResetGame ();
							}
							retryButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.retryButton_Sprite;
						}
					}
				}
				
				
				
				
				// A confirmed quit only sets sceneFinished; other code acts on that flag.
				if (quitButton != null && !tweetNotDone) {
					if (quitButton.activeInHierarchy) {
						if (gameOverScreen.transform.position.y == 0) {
							bool quitButtonHit = quitButton.collider2D.OverlapPoint (inputPosition);
							bool quitButtonHit2 = quitButton.collider2D.OverlapPoint (mouseDownPosition);
							if (quitButtonHit && quitButtonHit2) {
								sceneFinished = true;
							}
							quitButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.quitButton_Sprite;
						}
					}
				}
				
				
            bypassJump = false;
          
          
				
				
				touchDown = false;
				
			}
			
			
			
			
			// Resume needs the press and the release on the same button, and works while paused,
			// which is when it is shown.
			if (resumeButton != null && resumeButton.activeInHierarchy) {
				bool resumeButtonHit = resumeButton.collider2D.OverlapPoint (inputPosition);
				bool resumeButtonHit2 = resumeButton.collider2D.OverlapPoint (mouseDownPosition);
				if (resumeButtonHit && resumeButtonHit2) {
					UnpauseGame ();
				}
				resumeButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.resumeButton_Sprite;
			}
			
			
			
			
			// Quitting from the pause menu uses the same press-and-release test, clears
			// canButtonDown and sets sceneFinished.
			if (quitPauseButton != null && quitPauseButton.activeInHierarchy) {
				bool quitPauseButtonHit = quitPauseButton.collider2D.OverlapPoint (inputPosition);
				bool quitPauseButtonHit2 = quitPauseButton.collider2D.OverlapPoint (mouseDownPosition);
				if (quitPauseButtonHit && quitPauseButtonHit2) {
				
					GlobalsScript.canButtonDown = false;
					sceneFinished = true;
				}
				quitPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.quitButton_Sprite;
			}
			
			
		}
		
		
	}
	
	private void InputMovedScript (Vector2 inputPosition) {
		
		Collider2D hit = Physics2D.OverlapPoint (inputPosition);
		
		
		
		
	}
	
	
	
	
	
	
	#region Pause/Unpause
	
	/// <summary>
	/// Opens the pause menu and sets gamePaused, which blocks the gameplay branches of InputScript
	/// and enables its pause-menu branch. The black screen is turned on at alpha 0. The sound and
	/// music toggle sprites are refreshed from the current flags, so they match settings loaded or
	/// changed since the last pause.
	/// </summary>
	private void PauseGame () {
    pauseMenu.SetActive (true);
    gamePaused = true;
    
    pauseBlackScreen.SetActive (true);
    pauseBlackScreen.GetComponent<SpriteRenderer> ().color = new Color (1.0F, 1.0F, 1.0F, 0F);
    
    if (!GlobalsScript.SFXOff) {
      GlobalsScript.audio.PlayOneShot (GlobalsScript.PauseSound);
    }
    
    if (GlobalsScript.SFXOff) {
					SFXPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOff_Sprite;
				}
				else {
					SFXPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOn_Sprite;
				}
				
				if (GlobalsScript.MusicOff) {
					MusicPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOff_Sprite;
				}
				else {
					MusicPauseButton.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.ButtonOn_Sprite;
				}
    
    
	}
	
	/// <summary>
	/// Clears gamePaused so gameplay input is accepted again, hides the pause menu and plays the
	/// unpause sound unless SFX is off.
	/// </summary>
	private void UnpauseGame () {
		gamePaused = false;
    pauseMenu.SetActive (false);
    
    
    if (!GlobalsScript.SFXOff) {
      GlobalsScript.audio.PlayOneShot (GlobalsScript.UnpauseSound);
    }
    
    
    
	}
	
	
	#endregion
	
	
	
	
	
	#region Miscellania
	
	/// <summary>
	/// Random.Range with int bounds returns 0 to 15, so gameOverMsgSpriteArray needs at least 16
	/// entries.
	/// </summary>
	private Sprite RandomGameOverMsg () {
		int random = Random.Range (0, 16);
		return GlobalsScript.gameOverMsgSpriteArray [random];
	}
	
	
	
	/// <summary>
	/// Does nothing while great is already showing, so repeated calls in one step play the sound
	/// once. Otherwise it resets opacity, position, rotation, greatTimer and greatState, so
	/// whatever animates great starts from the beginning.
	/// </summary>
	private void DisplayGreat () {
		if (!great.activeInHierarchy) {
			great.SetActive (true);
			great.GetComponent<SpriteRenderer> ().color = new Color (1.0F, 1.0F, 1.0F, 1.0F);
			great.transform.position = new Vector3 (0, 0, great.transform.position.z);		
			great.transform.localRotation = Quaternion.Euler (0, 0, 0);
			
			greatTimer = 0;
			greatState = 0;
			
			if (!GlobalsScript.SFXOff) {
				GlobalsScript.audio.PlayOneShot (GlobalsScript.GreatSound);
			}
		}
	}
	
	
	
	#endregion
	
	
	
	/// <summary>
	/// Plays the yikes sound unless SFX is off and swaps the grue to grue2_Sprite, but only if the
	/// point hits its collider. InputScript calls this only while the grue shows grue1_Sprite, so
	/// each grue reacts once.
	/// </summary>
	private void GrueTapped (GameObject _grue, Vector2 inputPosition) {
	
		bool gruehit = _grue.collider2D.OverlapPoint (inputPosition);
		if (gruehit) {
		
			if (!GlobalsScript.SFXOff) {
				GlobalsScript.audio.PlayOneShot (GlobalsScript.YikesSound);
			}
			_grue.GetComponent<SpriteRenderer> ().sprite = GlobalsScript.grue2_Sprite;
			
			
		}
		
	}
	
	/// <summary>
	/// Marks the chunker dead so InputScript skips it from then on, and switches it to the pop
	/// animation. It spawns a pop effect from AddPop at the chunker's x and y with z 4, tracked in
	/// popzapArray. It also hides any tap warnings, marking them done only once the tutorial is
	/// past TUTORIAL_AWESOME_NOW, and shows Great once in the chunkers tutorial step.
	/// </summary>
	public void KillChunkers (GameObject g) {
							g.GetComponent<EnemyScript> ().isDead = true;
							g.transform.FindChild ("chunkersAnim").GetComponent<Animator> ().runtimeAnimatorController = GlobalsScript.chunkers_pop;

              GameObject balloonPop = AddPop();
              balloonPop.transform.position = new Vector3 (g.transform.position.x, g.transform.position.y, 4);
              popzapArray.Add (balloonPop);

							if (!GlobalsScript.SFXOff) {
								GlobalsScript.audio.PlayOneShot (GlobalsScript.BalloonPopSound);
							}
							
							
							if (chunkersTapWarning1.activeInHierarchy || chunkersTapWarning2.activeInHierarchy) {
							
								if (chunkersTapWarning1.activeInHierarchy) {
									chunkersTapWarning1.SetActive (false);
								}
								if (chunkersTapWarning2.activeInHierarchy) {
									chunkersTapWarning2.SetActive (false);
								}
								if (tutorialState > TUTORIAL_AWESOME_NOW) {
                  chunkersTapWarningDone = true;
                }
							}
      if (tutorialState == TUTORIAL_MEET_CHUNKERS && !greatDisplayedForThisStep) {
        DisplayGreat ();
        greatDisplayedForThisStep = true;
      }
						}
	
}
