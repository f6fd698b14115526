/*
 * Builds the next stretch of level each time PullNextModule is called. In normal play it first
 * runs the rocket-pig countdown and the module5 gate. Then a weighted roll picks a module builder,
 * and the pull may also add a bean, a flicky, a rocketship and a background flubby. During the
 * tutorial, a switch on tutorialState and per-step counters set the order instead. Every builder
 * calls setupFloor with 1 when currentFloor is floor_2 and with 2 otherwise, then turns on and
 * places its own objects; nextModule records each pick, and currentModule is read to block
 * repeats.
 */
using UnityEngine;

public partial class GameScript : MonoBehaviour
{
    public void PullNextModule()
    {
		// The rocket-pig countdown runs before anything else. A positive counter forces module1
		// and ends the pull. Zero puts back the saved speed and sets the counter to -1 so this
		// runs only once, and that same pull then goes on to normal selection. For example, a
		// counter of 3 gives three plain module1 pulls (3→2→1→0), and the fourth pull restores the
		// speed.
		if (rocketPigActivatedCounter == 0) {
			speedModifier = speedModifierBeforeRocketPig;
			rocketPigActivatedCounter = -1;
		} else if (rocketPigActivatedCounter > 0) {
			rocketPigActivatedCounter--;
			module1 ();
			nextModule = 1;
			return;
		}

		// Any state above TUTORIAL_AWESOME_NOW counts as normal play. Lower states go to the
		// scripted switch in the else branch.
		if (tutorialState > TUTORIAL_AWESOME_NOW) {
			//check for shoe module fail
			if (module1BugCounter > 6) {
				// After more than 6 pulls are diverted to module1 while waiting for module5,
				// module5 is forced, flicky is hidden and the counter restarts. This pull ends
				// there.
				module1BugCounter = 0;
				flicky.SetActive (false);
				Debug.Log ("FLICKY: MODULE 1");
				module5 ();
				nextModule = 5;
				hillStatus = 0; 
				changeSpeedModifier = 0;
				return;
			}

			// The module5 gate needs all three conditions: the monster is closer than 28, the
			// current module isn't already 5, and readyForModule5 is set. When it passes, this
			// pull returns early, so the roll, bean, flicky, rocketship and background flubby
			// steps are all skipped.
			Debug.Log ("PULLING: " + monsterDistance + " " + currentModule + " " + readyForModule5);
            //already drawn....verify if not changing difficult soon too!
	        if (monsterDistance < 28 && currentModule != 5 && readyForModule5)
	        {
				// Module5 only follows a module1 with no flicky on screen. Otherwise a module1 is
				// laid as a bridge, and each such pull adds to module1BugCounter, which feeds the
				// forced fallback above.
				if (flicky.activeInHierarchy || currentModule != 1) {
					module1 ();
					nextModule = 1;

					//check shoe failed
					module1BugCounter++;

					return;
				}
				if (currentModule == 1) {
					module5 ();
					nextModule = 5;
					hillStatus = 0;
				}
				// changeSpeedModifier is cleared whenever the gate passes without diverting,
				// whether or not module5 was built.
				changeSpeedModifier = 0; //debug for flickering?
	            return;
	        }

			// The upper bound is exclusive, so roll is 0..8. Module1 is reached by both 0 and 5,
			// giving it double weight.
			int roll = Random.Range(0, 9);
			Debug.Log ("PULL: " + roll);
	        // The checks are ordered. A pending module1Counter is used first, and a module5 is
	        // always followed by module1; only after those does the roll count. Module10 is also
	        // reached by two values (2 and 8).
	        if (module1Counter > 0)
	        {
	            module1Counter--;
	            module1();
	            nextModule = 1;
	        }
	        else if(currentModule==5)
	        {
	            module1();
	            nextModule = 1;
	        }
	        else if (roll == 0)
	        {
	            module1();
	            nextModule = 1;
	        }
	        else if (roll == 1)
	        {

	            module2();
	            nextModule = 2;
	        }
	        else if (roll == 2)//10
	        {
	            module10();
	            nextModule = 10;
	        }
	        else if (roll == 3)
	        {

	            module4();
	            nextModule = 4;
	        }
	        else if (roll == 4)
	        {
	            //no doubles ever for conditions
	            if(currentModule==6)
	            {
	                roll = Random.Range(0, 6);
	                if (roll == 0)
	                {
	                    module2();
	                    nextModule = 2;
	                }
	                else if (roll == 1)
	                {
	                    module2();
	                    nextModule = 2;
	                }
	                else if (roll == 2)
	                {
	                    module4();
	                    nextModule = 4;
	                }
	                else if (roll == 3)
	                {
	                    module1();
	                    nextModule = 1;
	                }
	                else if (roll == 4)
	                {
	                    module8();
	                    nextModule = 8;
	                }
	                else if (roll == 5)
	                {
	                    module10();
	                    nextModule = 10;
	                }
	            } 
	            else
	            {
	                module6();
	                nextModule = 6;
	            }
	        }
	        else if (roll == 5)
	        {
	            module1();
	            nextModule = 1;
	        }
	        else if (roll == 6)
	        {
	            //day only
	            if(currentModule==8)
	            {
	                module1();
	                nextModule = 1;
	            }
	            else
	            {
	                module8();
	                nextModule = 8;
	            }
	        }
	        else if (roll == 7)
	        {
	            // A repeat of module9 is replaced by a reroll of 0..6. Here too module2 has double
	            // weight (0 and 1), and module6 is allowed.
	            if (currentModule == 9) //don't repeat
	            {
	                roll = Random.Range(0, 7);
	                if (roll == 0)
	                {
	                    module2();
	                    nextModule = 2;
	                }
	                else if (roll == 1)
	                {
	                    module2();
	                    nextModule = 2;
	                }
	                else if (roll == 2)
	                {
	                    module4();
	                    nextModule = 4;
	                }
	                else if (roll == 3)
	                {
	                    module6();
	                    nextModule = 6;
	                }
	                else if (roll == 4)
	                {
	                    module1();
	                    nextModule = 1;
	                }
	                else if (roll == 5)
	                {
	                    module8();
	                    nextModule = 8;
	                }
	                else if (roll == 6)
	                {
	                    module10();
	                    nextModule = 10;
	                }
	            }
	            else
	            {
	                module9();
	                nextModule = 9;
	            }
	        }
	        else if (roll == 8)
	        {
	            module10();
	            nextModule = 10;
	        }

			//spacebean
			difficultyLevel = (int)(Mathf.Floor(distance / 500)+1);//used for pull diffculty and  space bean
			// A bean can appear only while fewer than three have been counted, never on a pull
			// that chose module5, and then with a 1 in 12 chance. It is placed at x 500, at height
			// 50 or -100 with equal odds.
			if(nextModule!=5 && beanCounter < 3 && Random.Range(0, 12) == 1)
			{
				bean.SetActive (true);
				if(Random.Range(0,2)==1)
				{
					bean.transform.localPosition = new Vector3(500,50,bean.transform.localPosition.z);
				}
				else
				{
					bean.transform.localPosition = new Vector3(500,-100,bean.transform.localPosition.z);
				}
			}		
			
			//draw flicky
			if (currentModule != 5 && monsterDistance >= 28 && !flicky.activeInHierarchy)
			{
				Debug.Log ("FLICKY DRAW");
				//flicky and copter popp need to be checked AFTER distance check to make sure it doesnt draw on flubby
				if (Random.Range (0, 10) == 1 || tutorialState == TUTORIAL_THE_MORE_YOU_GET_HIT) {
					//set flicky states
					flicky.SetActive (true);
					flicky.transform.Find ("flickyAnim").gameObject.GetComponent<Animator>().enabled = true;
					flicky.transform.Find ("flickyAnim").gameObject.GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.flicky1_anim;
					// Range(0,3) gives 0, 1 or 2, so the x fed to iPositionX is (150, 175 or 200)
					// × 2 = 300, 350 or 400. The flicky starts at height 640.
					flicky.transform.position = new Vector3 (GlobalsScript.iPositionX((float)(Random.Range(0, 3)*25 + 150)*2), 640,flicky.transform.position.z);  //times 2
					// The flicky object is reused, so its EnemyScript state, rotation and animator
					// are all reset here. Otherwise it would keep its movement, flick and damage
					// flags from the last run.
					flicky.GetComponent<EnemyScript>().flickyVector = new Vector2 (0, 0);
					flicky.GetComponent<EnemyScript>().flickyState = 0; //reset
					flicky.GetComponent<EnemyScript>().beelineMode = false;
					flicky.GetComponent<EnemyScript>().flickyFlicked = false;
					flicky.GetComponent<EnemyScript>().hasDamagedPlayer = false;
					flicky.transform.rotation = Quaternion.Euler(0,0,0);//debug check for rotation from std game!
					// The warning shows on the first flicky draw, or on any draw while below
					// TUTORIAL_AWESOME_NOW, and flickWarningDone is then set. On later draws a
					// warning that is still showing gets hidden.
					if (!flickWarningDone || tutorialState<TUTORIAL_AWESOME_NOW) 
					{
						flickWarning.SetActive (true);
						flickWarning.renderer.enabled = true;
						flickWarning.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
						flickWarningDone = true;
					} else if (flickWarning.activeInHierarchy) {
						flickWarning.SetActive (false);
					}
				}
			}

			//rocketship all game no pull
			if (!rocketship.activeInHierarchy) 
			{
				// The rocketship is a separate background event with a 1 in 12 chance on each
				// normal pull while it is inactive. Its rotation is reset because the reused
				// object may have been left tilted.
				int rn = Random.Range(0,12);
				if(rn == 1)
				{
					rocketship.SetActive (true);
					rocketship.transform.localPosition = new Vector3(GlobalsScript.iPositionX(300),GlobalsScript.iPositionY(700),rocketship.transform.localPosition.z);	
					rocketship.transform.rotation = Quaternion.Euler(0,0,0);
				}
			}

			//background flubby all game no player one
			if (!backgroundFlubby.activeInHierarchy) 
			{ 
				int rn2 = Random.Range(0,12); 
				if(rn2 == 1)
				{
					// The position is set before SetActive, so the background flubby appears at
					// its start point at once instead of where it was left.
					backgroundFlubby.transform.localPosition = new Vector3(GlobalsScript.iPositionX(1000), -30,backgroundFlubby.transform.localPosition.z);
					backgroundFlubby.SetActive (true);
				}
			}
		} //end on tutorail state
		else
		{
			// Each tutorial step pulls a fixed sequence. Steps that count pulls increment their
			// counter before testing it, so a counter value of n means this is the nth pull of
			// that step.
			switch(tutorialState)
			{
		case 0: //module 1
	            module1();
				nextModule = 1;
				break;
		case 1: //module 1
	            module1();
				nextModule = 1;
				break;
		case 2: //2
				// With the increment first, pulls 1 and 2 give module10, pull 3 gives module8,
				// pull 4 gives the gap module2, and pull 5 onward gives plain module1.
				tutorial2JumpCounter++;
				if (tutorial2JumpCounter > 4) {
	                module1();
					nextModule = 1;
				}
                else if (tutorial2JumpCounter == 4)
	            {
	                module2();
					nextModule = 2;
	            }
	            else {
					switch(tutorial2JumpCounter)
					{
					case 1: //random pull
	                    module10();
						nextModule = 10;
						break;
					case 2: //random pull
	                    module10();
						nextModule = 10;
						break;
					case 3: //random pull
	                    module8();
						nextModule = 8;						
						break;
					default:
						break;
					}
				}
				break;
		case 3: //3
                // Pulls 1 to 4 lay a flubby module4, and pulls 5 onward fall back to module1.
                tutorial3SlideCounter++;
				if (tutorial3SlideCounter > 4) {
	                module1();
					nextModule = 1;
				} else {
	                module4();
					nextModule = 4;	
				}
				break;
		case 4: //4 

				// A module1 is put between copterpop modules without advancing the counter, so the
				// four copterpop pulls come out as 6,1,6,1,6,1,6. When the counter reaches 5 only
				// module1 follows.
				if (currentModule == 6 && tutorial4Counter < 5) {
	                module1();
					nextModule = 1;
				} else {
				    tutorial4Counter++;
					if(tutorial4Counter > 4)
					{
		                module1();
						nextModule = 1;
					}
					else
					{ 
					    module6(); //redraw
						nextModule = 6;	
					}
				}
				break;
		case 5: //6 flicky module
				// Every pull here lays module1. A flicky is also spawned whenever none is active
				// and fewer than three have been spawned. After the third, the counter keeps
				// rising on pulls with no flicky present.
				if(tutorial5Counter >= 3 && !flicky.activeInHierarchy)
				{
					tutorial5Counter++;
	                module1();
					nextModule = 1;
				}
				else
				{
	                module1();
					nextModule = 1;
					if (!flicky.activeInHierarchy) {
						flicky.SetActive (true);
	                    flicky.transform.Find ("flickyAnim").gameObject.GetComponent<Animator>().enabled = true;
	                    flicky.transform.Find("flickyAnim").gameObject.GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.flicky1_anim;
						flicky.GetComponent<EnemyScript> ().flickyVector = new Vector2 (0, 0);
						flicky.GetComponent<EnemyScript> ().flickyState = 0; //reset
						flicky.GetComponent<EnemyScript> ().beelineMode = false;
						flicky.GetComponent<EnemyScript> ().flickyFlicked = false;
						flicky.GetComponent<EnemyScript> ().hasDamagedPlayer = false;
						flicky.transform.rotation = Quaternion.Euler (0, 0, 0);//debug check for rotation from std game!
		                flicky.transform.position = new Vector3(GlobalsScript.iPositionX((float)(Random.Range(0, 3)*25 + 150)*2), 640,flicky.transform.position.z);  //times 2	
	                    //warning
						if (!flickWarningDone) 
						{
		                    if (!flickWarning.activeInHierarchy) {
								flickWarning.SetActive (true);
								flickWarning.renderer.enabled = true;
								flickWarning.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
							}
						} else if (flickWarning.activeInHierarchy) {
							flickWarning.SetActive (false);
						}

						tutorial5Counter++;
					}
				}
				break;
		case 6: //6 copter pop leftside module
				// Pulls 1 to 3 lay a copterpop module9, and pull 4 onward gives module1.
				tutorial6Counter++;
				if(tutorial6Counter >= 4)
				{
					module1();
					nextModule = 1;
				}
				else
				{
					module9();
					nextModule = 9;
				}
				break;
		case 7: //5 rocketpig module
				module1();
				nextModule = 1;
				break;
		case 8: //shoemodule, draw and then exit or fake exit 1 more time
                module1();
				nextModule = 1;
				break;
		case 9: //9  module
				module8();
				nextModule = 8;
				break;
		case 10: //10 bean module for shoe (so constentcy)
				//check beanModuleBug -- need this to work else stuck in glitch
				if(monsterDistance < 28 && currentModule != 5  && readyForModule5)
		        {
					if (flicky.activeInHierarchy || currentModule != 1) {
						
						module1 ();
						nextModule = 1;
					} else {
						if (currentModule == 1) {
							module5 ();
							nextModule = 5;
						}
						changeSpeedModifier = 0; //debug for flickering?
					}	
				}
				else
				{
					module1();
					nextModule = 1;
				}
				break;
		case 11: //11 bean module  (for build 3.1 i made all bean modules the final one)
				
				// The bean is placed in the upper slot (50) only when beanCounter is 1, and
				// otherwise in the lower slot (-100). At three or more no bean is drawn, but
				// module1 is still laid.
				if(beanCounter < 3)
				{
					bean.SetActive (true);
					if(beanCounter == 1)
					{
						bean.transform.localPosition = new Vector3(500,50,bean.transform.localPosition.z);
					}
					else
					{
						bean.transform.localPosition = new Vector3(500,-100,bean.transform.localPosition.z);
					}
				}				

				module1();
				nextModule = 1;

				break;
		case 12: //12 copter pop module 

				// The pause test reads the counter before it is incremented. Pulls 1 to 3 are
				// random, pulls 4 and 5 are module1, and the sixth pull pauses the tutorial and
				// stops the cat and monster animators.
				if(tutorial10Counter>4)
				{
					pauseTutorial = true;
					cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
                    monster.transform.Find("slimeAnim").GetComponent<Animator>().enabled = false; 
				}
				
				tutorial10Counter++;
				if(tutorial10Counter > 3)
				{
					module1();
					nextModule = 1;
				}
				else
				{     
					// Range(0,3) returns 0, 1 or 2, so one of the three cases below runs on each
					// of the first three pulls.
					uint tutorialRoll = (uint)Random.Range(0,3);  
					switch(tutorialRoll)
					    {
						case 0: //4 
	                            module4();
							    nextModule = 4;
							    break;
						case 1: //random pull
	                            module10();
							    nextModule = 10;
							    break;
						case 2: //random pull
	                            module8();
							    nextModule = 8;						
							    break;
					    default:
						    break;
					}
				}
				break;

            case 13: //13 instaflubby dash module
				module1();
				nextModule = 1;
				break;
            case 14: 
				module1();
				nextModule = 1;
				break;
            // Any tutorial state not listed pulls nothing and leaves nextModule unchanged.
            default: 
				break;
			}
		}
    }

	/// <summary>
	/// Lays an empty floor with no obstacles. The other builders start with this same floor choice.
	/// </summary>
	public void module1()
	{
		if (currentFloor == floor_2) {
			setupFloor (1);
		} else {
			setupFloor (2);
		}
	}
	
    public void module2()
    {
		Debug.Log("MODULE2");
		if (currentFloor == floor_2) {
			setupFloor (1);
			gap1.SetActive (true);
			//random pos on 2 tiles screen
            int gapSlot = Random.Range(0, 22);
			gap1.transform.localPosition = new Vector3 ((20+(gapSlot*20))/100f, -0.085f, gap1.transform.localPosition.z);
			// In the jump tutorial the gap on this floor is fixed at 3.8. The warning is parented
			// to the gap, so it rides along at offset (0.1, 1.4).
			if(tutorialState==TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP)
			{
				gap1.transform.localPosition = new Vector3 (3.8f, -0.085f, gap1.transform.localPosition.z);
				if(!jumpWarning.activeInHierarchy && !jumpGapWarningDone) 
				{
                    jumpWarning.SetActive (true);
 		            jumpWarning.renderer.enabled = true;
		            jumpWarning.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);                   
                    jumpWarning.transform.parent = gap1.transform;
                    jumpWarning.transform.localPosition = new Vector3 (0.1f, 1.4f, jumpWarning.transform.localPosition.z);                  
				}
			}
			
		} else {
			setupFloor (2);
			gap2.SetActive (true);
			//random pos on 2 tiles screen
            int gapSlot = Random.Range(0, 22);
			gap2.transform.localPosition = new Vector3 ((20+(gapSlot*20))/100f, -0.085f, gap2.transform.localPosition.z);
            // The tutorial warning is attached here too, but this gap keeps its random slot.
            if (tutorialState == TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP && !jumpWarning.activeInHierarchy && !jumpGapWarningDone) {
                jumpWarning.SetActive (true);
 		        jumpWarning.renderer.enabled = true;
		        jumpWarning.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);                   
                jumpWarning.transform.parent = gap2.transform;
                jumpWarning.transform.localPosition = new Vector3 (0.1f, 1.4f, jumpWarning.transform.localPosition.z);                               
            }
		}
    }

	public void module4()
	{
		Debug.Log ("MODULE4");
		if (currentFloor == floor_2) {
			setupFloor (1);
		} else {
			setupFloor (2);
		}
		
		// A flubby spawns 400 past currentFloorTail at height 85. flubby1 is used if free, then
		// flubby2. If both are active, only the floor is laid. hasSlid and flubbyCleared are reset
		// because the objects are reused.
		if(!flubby1.activeInHierarchy)
		{
			flubby1.SetActive (true);
			flubby1.transform.localPosition = new Vector3 (currentFloorTail + 400, 85, flubby1.transform.localPosition.z);
			flubby1.GetComponent<EnemyScript> ().hasSlid = 0;
			flubby1.GetComponent<EnemyScript> ().flubbyCleared = false;
		}
		else if(!flubby2.activeInHierarchy)
		{
			flubby2.SetActive (true);
			flubby2.transform.localPosition = new Vector3 (currentFloorTail + 400, 85, flubby2.transform.localPosition.z);
			flubby2.GetComponent<EnemyScript> ().hasSlid = 0;
			flubby2.GetComponent<EnemyScript> ().flubbyCleared = false;
		}
	}

	public void module5()
	{
		Debug.Log ("MODULE5");
		if (currentFloor == floor_2) {
			setupFloor (1);
            // Ground decor, crystal and boulder are turned off on the floor just chosen, which
            // keeps the shoe stretch bare.
            groundstuffs_1.SetActive(false);
            crystal_1.SetActive(false);
            boulder_1.SetActive(false);
		} else {
			setupFloor (2);
            groundstuffs_2.SetActive(false);
            crystal_2.SetActive(false);
            boulder_2.SetActive(false);
		}
		
		// The shoe is set up only if it isn't already showing. That arms tapLeftShoe, stops the
		// icon animator, puts the icon at (225, 0) and starts the tap hint with a flash timer of
		// 5.
		if(!shoeIcon.activeInHierarchy)
		{
			tapLeftShoe = true;
			shoeIcon.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			shoeIcon.SetActive (true);
			shoeIcon.GetComponent<Animator>().enabled = false;
			shoeIcon.transform.position = new Vector3 (225, 0,shoeIcon.transform.position.z);
			shoeTapIcon.SetActive (true);
			//if same position as leftside copterpops!!
			shoeTapIcon.transform.localPosition = new Vector3(-1.45f,1.45f,shoeTapIcon.transform.position.z);	
			shoeTapIcon.GetComponent<SpriteRenderer>().color = new Color (1,1,1,1);
			shoeTapFlashTimer = 5;
		}
	}

	public void module6()//copterpop left 
	{
		// The first copterpop is always placed at xOffset 0 with a height of 550 to 675 in steps
		// of 25. Its drop point is 420 left of its x.
		quickShootDone = false;
		if (currentFloor == floor_2) 
		{
			setupFloor (1);
		} else {
			setupFloor (2);
		}
		
		uint xOffset = 0;
		uint height = (uint)(550 + (Random.Range(0, 6) * 25)); 
		copterpop1.SetActive (true);
		copterpop1.transform.localPosition = new Vector3 (GlobalsScript.iPositionX((690 + xOffset)*2), GlobalsScript.iPositionX(height*2), copterpop1.transform.localPosition.z);
		copterpop1.GetComponent<EnemyScript> ().copterpopDropX = copterpop1.transform.localPosition.x + -420;

		// The tap warning is hidden first, then shown again on the first copterpop module or any
		// time below TUTORIAL_AWESOME_NOW.
		copterpopTapWarning.SetActive (false);
		if(!copterpopTapWarningDone || tutorialState < TUTORIAL_AWESOME_NOW )
		{
			copterpopTapWarning.SetActive (true);
 		    copterpopTapWarning.renderer.enabled = true;
		    copterpopTapWarning.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			copterpopTapWarningDone = true;
		}

		//hardcoded based off distance as they are always on screen :(
		uint maxCount = 0;
		// Extra copterpops grow with distance: none under 500, then 1 from 500, 2 from 1000, 3
		// from 2000 and 4 from 3500.
		if (distance >= 3500) 
		{
			maxCount = 4;
		} 
		else if (distance >= 2000) 
		{
			maxCount = 3;
		} 
		else if (distance >= 1000) 
		{
			maxCount = 2;
		} 
		else if (distance >= 500) 
		{
			maxCount = 1;
		}
		
		uint counter = 0;
		for (uint c = 0; c < maxCount; c++)
		{
			if (counter < maxCount)
			{
				// The first three extras are spaced 75, 150 and 225 to the right of the first
				// copterpop. The fourth gets 75 × (3 + 1 − 4) + 37 = 37, which puts it between the
				// first and the second. For example, c = 1 passes (690 + 150) × 2 = 1680 to
				// iPositionX.
				if (c < 3) {
					xOffset = 75 * (c + 1);
				} else {
					xOffset = 75 * ((c + 1 - 4)) + 37;
				}
				if (c == 2) {
					// The third copterpop caps height at 650 (0..4 steps). The fourth is lowered
					// by 12, and the uint result must stay non-negative.
					height = (uint)(550 + (Random.Range(0, 5) * 25));
				} else if (c < 3) {
					height = (uint)(550 + (Random.Range(0, 6) * 25));
				} else {
					height = (uint)(550 + (Random.Range(0, 6) * 25) - 12);
				}

				// Loop index 0 to 3 maps to copterpop2 to copterpop5. Each gets the same position
				// formula and a drop point 420 left of its x.
				if(c==0)
				{
					copterpop2.SetActive (true);
                    copterpop2.transform.localPosition=new Vector3(GlobalsScript.iPositionX((690 + xOffset)*2),GlobalsScript.iPositionX(height*2),copterpop2.transform.localPosition.z);
					copterpop2.GetComponent<EnemyScript> ().copterpopDropX = copterpop2.transform.localPosition.x + -420;
				}
				else if(c==1)
				{
					copterpop3.SetActive (true);
                    copterpop3.transform.localPosition = new Vector3(GlobalsScript.iPositionX((690 + xOffset)*2),GlobalsScript.iPositionX(height*2),copterpop3.transform.localPosition.z);
					copterpop3.GetComponent<EnemyScript> ().copterpopDropX = copterpop3.transform.localPosition.x + -420;
				}
				else if(c==2)
				{
					copterpop4.SetActive (true);
                    copterpop4.transform.localPosition = new Vector3(GlobalsScript.iPositionX((690 + xOffset)*2),GlobalsScript.iPositionX(height*2),copterpop4.transform.localPosition.z);
					copterpop4.GetComponent<EnemyScript> ().copterpopDropX = copterpop4.transform.localPosition.x + -420;
				}
				if(c==3)
				{
					copterpop5.SetActive (true);
                    copterpop5.transform.localPosition = new Vector3(GlobalsScript.iPositionX((690 + xOffset)*2),GlobalsScript.iPositionX(height*2),copterpop5.transform.localPosition.z);
					copterpop5.GetComponent<EnemyScript> ().copterpopDropX = copterpop5.transform.localPosition.x + -420;
				}
			}
		}	
		quickShootDone = false;
	}

}
