/*
 * Drives one frame of a run. Touch and mouse input go first to InputScript and InputMovedScript.
 * While play is live, the sky colors shift, and every active enemy, bean and gap is moved through
 * its Move helper or by inline code. Hurt, quick-shoot firing, the rpig, the tutorial steps,
 * monster distance, camera tilt and zoom, and the boost are then advanced. The jump arc, scoring,
 * scrolling and blinks follow, then the death sequence and the pause and exit fades, which run
 * even when play is halted. All sections share the class's fields, so a flag set early in the
 * frame is seen by later sections in the same frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class GameScript : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once per rendered frame. Almost every rate below is multiplied by
    /// Time.deltaTime, so a constant such as 200f means 200 units per second at any frame rate.
    /// Counters drained by 100f * Time.deltaTime therefore count in hundredths of a second: a value
    /// of 425 lasts 4.25 seconds.
    /// </summary>
    private void Update()
    {
        // canSlide is cleared at the top of every frame. Anything that reads it later in this
        // frame, including the input handlers called just below, starts from false unless it is
        // set again.
        this.canSlide = false;

        // Scratch locals are declared once and reused by unrelated sections further down.
        // fadeColor in particular is read, changed and written back by dozens of separate fades,
        // so each use loads it fresh from its own renderer before changing it, and no value
        // carries from one fade to the next.
        Vector2 mouseWorldPosition, touchWorldPosition;
        int j;
        int p;
        GameObject copterpopZap;
        int i;
        Color fadeColor;
        int d;
        Vector3 worldPoint;
        bool hitCopterpop;
        GameObject gap;
        float _num;
        float rnd;
        bool onLeftButton, onRightButton;
        float rpigFollowX, jumpHeightOffset;
        Color _color;
        float b;
        Color c101, c111, c121, color46, color47, color48;
        float g2;
        Color c141, c151, c161, c171, c181, c191, c231;
        float slideWarningY;
        float colorSkyR, colorSkyG, colorSkyB;
        // Every touch of this frame is handled by its phase. Touches in the Stationary or Canceled
        // phase match none of the three checks below and make no call at all.
        foreach (Touch touch in Input.touches)
        {
            // The screen position is turned into a world point with z 0; storing it in a Vector2
            // drops the z part.
            Vector2 touchPosition = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 0));

            if (touch.phase == TouchPhase.Began)
            {
                // The start point is stored under the touch's fingerId, so Moved and Ended events
                // from the same finger, possibly many frames later, can get it back while other
                // fingers are also down. hasSwipedArray is reset for that finger on each new
                // press.
                touchDownArray[touch.fingerId] = touchPosition;
                this.hasSwipedArray[touch.fingerId] = false;
                // InputScript gets a phase code, 0 on press, 2 while moving and 1 on release, plus
                // true for touch input; the mouse path below passes the same codes with false.
                // InputMovedScript is called only on a press, for touch and mouse alike.
                this.InputScript(touchPosition, 0, true);
                this.InputMovedScript(touchPosition);
            }

            if (touch.phase == TouchPhase.Moved)
            {
                // mouseDownPosition is one shared field, so it is overwritten from this finger's
                // stored start point before each report. With two fingers moving, each InputScript
                // call therefore sees the start point of the finger it is handling.
                this.mouseDownPosition = touchDownArray[touch.fingerId];
                this.InputScript(touchPosition, 2, true);
            }

            if (touch.phase == TouchPhase.Ended)
            {
                // A release restores the start point the same way, so InputScript sees where the
                // lifting finger first went down.
                this.mouseDownPosition = touchDownArray[touch.fingerId];
                this.InputScript(touchPosition, 1, true);
            }
        }

        // The mouse is read only when there are no touches, so on a touch device where Unity also
        // produces mouse events from touches the same press is not handled twice.
        if (Input.GetMouseButtonDown(0) && Input.touchCount == 0)
        {
            mouseWorldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            this.InputScript(mouseWorldPosition, 0, false);
            this.InputMovedScript(mouseWorldPosition);
        }

        // GetMouseButton is also true on the frame the button goes down, so a click frame calls
        // InputScript with 0 and then with 2, in that order. On the release frame GetMouseButton
        // is false, so only code 1 is sent.
        if (Input.GetMouseButton(0) && Input.touchCount == 0)
        {
            mouseWorldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            this.InputScript(mouseWorldPosition, 2, false);
        }

        if (Input.GetMouseButtonUp(0) && Input.touchCount == 0)
        {
            mouseWorldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            this.InputScript(mouseWorldPosition, 1, false);
        }

        // Main gameplay update. It is skipped while paused, dead, held by a tutorial pause or
        // before the cutscene has finished, which stops all enemy and gap motion at once. The
        // input above and several timers and fades further down still run.
        if ((!this.gamePaused && !GlobalsScript.isDead && !this.pauseTutorial) &&
            GlobalsScript.cutSceneFinished == true)
        {
            // backgroundColor is first loaded from the gradient's current color. A channel already
            // at its target keeps its value, and each MoveTowards step starts from what is on
            // screen, including changes made by the colorChangeThrottle stepping later in this
            // method.
            this.backgroundColor.r = this.backgroundGradient.GetComponent<SpriteRenderer>().color.r;
            this.backgroundColor.g = this.backgroundGradient.GetComponent<SpriteRenderer>().color.g;
            this.backgroundColor.b = this.backgroundGradient.GetComponent<SpriteRenderer>().color.b;
            // d counts how many of the three channels already sit exactly on their target this
            // frame. MoveTowards lands exactly on its target, so the exact float comparisons do
            // become equal.
            d = 0;
            // Routine 0 moves the gradient toward 238/205/65 and routine 1 toward 133/216/192,
            // switching once all three channels match. The step of Time.deltaTime / 50 is 0.02 per
            // second on the 0–1 scale. Taken alone, the red change of 105/255 ≈ 0.41 between the
            // two targets would take about 20.6 seconds.
            if (this.backgroundColorRoutine == 0)
            {
                if (this.backgroundGradient.GetComponent<SpriteRenderer>().color.r != (float) (238 / 255f))
                {
                    this.backgroundColor.r =
                        Mathf.MoveTowards(this.backgroundGradient.GetComponent<SpriteRenderer>().color.r,
                            (float) (238 / 255f), Time.deltaTime / 50f);
                }
                else
                {
                    d++;
                }

                if (this.backgroundGradient.GetComponent<SpriteRenderer>().color.g != (float) (205 / 255f))
                {
                    this.backgroundColor.g =
                        Mathf.MoveTowards(this.backgroundGradient.GetComponent<SpriteRenderer>().color.g,
                            (float) (205 / 255f), Time.deltaTime / 50f);
                }
                else
                {
                    d++;
                }

                if (this.backgroundGradient.GetComponent<SpriteRenderer>().color.b != (float) (65 / 255f))
                {
                    this.backgroundColor.b =
                        Mathf.MoveTowards(this.backgroundGradient.GetComponent<SpriteRenderer>().color.b,
                            (float) (65 / 255f), Time.deltaTime / 50f);
                }
                else
                {
                    d++;
                }

                // The routine switches only when every channel was already on target when this
                // frame began. A channel that reaches its target during this frame is counted on
                // the next one.
                if (d == 3)
                {
                    this.backgroundColorRoutine++;
                }

                // The result is written back, so the next frame's read starts from it.
                this.backgroundGradient.GetComponent<SpriteRenderer>().color = this.backgroundColor;
            }
            else if (this.backgroundColorRoutine == 1)
            {
                if (this.backgroundGradient.GetComponent<SpriteRenderer>().color.r != (float) (133 / 255f))
                {
                    this.backgroundColor.r =
                        Mathf.MoveTowards(this.backgroundGradient.GetComponent<SpriteRenderer>().color.r,
                            (float) (133 / 255f), Time.deltaTime / 50f);
                }
                else
                {
                    d++;
                }

                if (this.backgroundGradient.GetComponent<SpriteRenderer>().color.g != (float) (216 / 255f))
                {
                    this.backgroundColor.g =
                        Mathf.MoveTowards(this.backgroundGradient.GetComponent<SpriteRenderer>().color.g,
                            (float) (216 / 255f), Time.deltaTime / 50f);
                }
                else
                {
                    d++;
                }

                if (this.backgroundGradient.GetComponent<SpriteRenderer>().color.b != (float) (192 / 255f))
                {
                    this.backgroundColor.b =
                        Mathf.MoveTowards(this.backgroundGradient.GetComponent<SpriteRenderer>().color.b,
                            (float) (192 / 255f), Time.deltaTime / 50f);
                }
                else
                {
                    d++;
                }

                if (d == 3)
                {
                    // Going back to routine 0 closes the loop, so the sky keeps cycling between
                    // the two targets for as long as this block runs.
                    this.backgroundColorRoutine = 0;
                }

                this.backgroundGradient.GetComponent<SpriteRenderer>().color = this.backgroundColor;
            }

            // The four back layers copy the same color every frame, so they never drift away from
            // the gradient.
            this.back1_1.GetComponent<SpriteRenderer>().color = this.backgroundColor;
            this.back1_2.GetComponent<SpriteRenderer>().color = this.backgroundColor;
            this.back2_1.GetComponent<SpriteRenderer>().color = this.backgroundColor;
            this.back2_2.GetComponent<SpriteRenderer>().color = this.backgroundColor;
            // The rocketship moves only while quickShootCounter is 0, so it freezes in place
            // during the quick-shoot phase.
            if ((this.rocketship.activeInHierarchy && (this.quickShootCounter == 0)))
            {
                // The rocketship moves 15 units right and 35 down per second until its local y
                // reaches -32. It is then turned off and stays off until something turns it on
                // again.
                if ((this.rocketship.transform.localPosition.y > -32f))
                {
                    if (this.quickShootCounter == 0)
                    {
                        this.rocketship.transform.localPosition = new Vector3(
                            this.rocketship.transform.localPosition.x + (15f * Time.deltaTime),
                            this.rocketship.transform.localPosition.y - (35f * Time.deltaTime),
                            this.rocketship.transform.localPosition.z);
                        // The tilt follows rocketshipThrottle, which rises 8 per second and wraps
                        // to 0 past 1 at the end of the gameplay block. Above 0.5 the ship is set
                        // to 12 degrees and below 0.5 to level, so the pose flips about every 1/16
                        // second.
                        if (((this.rocketship.transform.rotation.z != 12f) &&
                             (this.rocketshipThrottle > 0.5f)))
                        {
                            this.rocketship.transform.rotation = Quaternion.Euler(0f, 0f, 12f);
                        }
                        else if (((this.rocketship.transform.rotation.z != 0f) &&
                                  (this.rocketshipThrottle < 0.5f)))
                        {
                            this.rocketship.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                        }
                    }
                    else
                    {
                        this.rocketship.transform.localPosition = new Vector3(
                            this.rocketship.transform.localPosition.x + (2f * Time.deltaTime),
                            this.rocketship.transform.localPosition.y - (3f * Time.deltaTime),
                            this.rocketship.transform.localPosition.z);
                    }
                }
                else
                {
                    this.rocketship.SetActive(false);
                }
            }

            // backgroundFlubby scrolls left at 20 × speedModifier per second in normal play, which
            // is 50 at the minimum speedModifier of 2.5. During quick-shoot it moves at 1 ×
            // speedModifier. Whenever the cat has hit a wall or is stunned, it moves at a fixed 10
            // per second.
            if (this.backgroundFlubby.activeInHierarchy)
            {
                if ((((this.hitWall != true) && (this.stunCounter == 0f)) && (this.quickShootCounter == 0f)))
                {
                    this.backgroundFlubby.transform.localPosition = new Vector3(
                        this.backgroundFlubby.transform.localPosition.x - ((20f * Time.deltaTime) * speedModifier),
                        this.backgroundFlubby.transform.localPosition.y,
                        this.backgroundFlubby.transform.localPosition.z);
                }
                else if (((this.hitWall != true) && (this.stunCounter == 0f)) && (this.quickShootCounter != 0f))
                {
                    this.backgroundFlubby.transform.localPosition = new Vector3(
                        this.backgroundFlubby.transform.localPosition.x - ((1f * Time.deltaTime) * speedModifier),
                        this.backgroundFlubby.transform.localPosition.y,
                        this.backgroundFlubby.transform.localPosition.z);
                }
                else
                {
                    this.backgroundFlubby.transform.localPosition = new Vector3(
                        this.backgroundFlubby.transform.localPosition.x - (10f * Time.deltaTime),
                        this.backgroundFlubby.transform.localPosition.y,
                        this.backgroundFlubby.transform.localPosition.z);
                }

                // Once it has moved past local x -640 it is turned off.
                if ((this.backgroundFlubby.transform.localPosition.x < -640f))
                {
                    this.backgroundFlubby.SetActive(false);
                }
            }

            // Pig dashes with an index below 11 get move mode 1, and the rest get mode 2.
            for (p = 0; (p < this.pigDashArray.Length); p++)
            {
                // Inactive dashes are skipped. The mode number is handed to MovePigDash together
                // with the object.
                if (this.pigDashArray[p].activeInHierarchy)
                {
                    if ((p < 11))
                    {
                        this.MovePigDash(this.pigDashArray[p], 1);
                    }
                    else
                    {
                        this.MovePigDash(this.pigDashArray[p], 2);
                    }
                }
            }

            // Beans move and can be eaten only while the cat has not hit a wall, is not stunned
            // and is not falling down a gap. In any of those states the bean stays where it is and
            // stops flashing.
            if ((this.bean.activeInHierarchy && (((this.hitWall != true) && (this.stunCounter == 0f)) &&
                     (this.isFallingDownGap != true))))
            {
                if (this.bean.activeInHierarchy)
                {
                    // beanCanFlashTimer drains 50 per second and is reset to 4, so the bean swaps
                    // color every 0.08 seconds. Tutorial step 2 drains the same timer to flash the
                    // jump buttons.
                    this.beanCanFlashTimer -= (50f * Time.deltaTime);
                    if ((this.beanCanFlashTimer <= 0f))
                    {
                        // The red channel shows which of the two colors is on screen: 1 for white
                        // and 0.6078 for the darker yellow. Each reset therefore flips to the
                        // other color.
                        if ((this.bean.GetComponent<SpriteRenderer>().color.r == 1f))
                        {
                            this.bean.GetComponent<SpriteRenderer>().color = new Color(0.6078431f, 0.6078431f,
                                0f);
                        }
                        else
                        {
                            this.bean.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
                        }

                        this.beanCanFlashTimer = 4f;
                    }

                    // A bean that reaches local x -640 is turned off. Otherwise it moves only
                    // outside module 5, or inside module 5 while rocketPigActivatedCounter is 0 or
                    // more.
                    if ((this.bean.transform.localPosition.x < -640f))
                    {
                        this.bean.SetActive(false);
                    }
                    else if (((this.currentModule != 5) || (this.rocketPigActivatedCounter >= 0)))
                    {
                        if ((this.quickShootCounter == 0f))
                        {
                            // Normal speed is 200 × speedModifier, which is 500 per second at 2.5.
                            // During quick-shoot the bean creeps at a fixed 6 per second.
                            this.bean.transform.localPosition = new Vector3(
                                this.bean.transform.localPosition.x -
                                ((200f * Time.deltaTime) * speedModifier),
                                this.bean.transform.localPosition.y, this.bean.transform.localPosition.z);
                        }
                        else
                        {
                            this.bean.transform.localPosition = new Vector3(
                                this.bean.transform.localPosition.x - (6f * Time.deltaTime),
                                this.bean.transform.localPosition.y, this.bean.transform.localPosition.z);
                        }
                    }

                    // A bean can be eaten only when it is left of local x -175, the rocket pig
                    // effect is off (counter below 0), and its collider bounds overlap those of
                    // bodySensor.
                    if (((this.bean.transform.localPosition.x < -175f) &&
                         (this.rocketPigActivatedCounter < 0)))
                    {
                        if ((this.bodySensor.collider2D.bounds.Intersects(this.bean.collider2D.bounds) == true))
                        {
                            // The bean is turned off before the count check. Beans touched after
                            // the third are still removed but no longer counted.
                            this.bean.SetActive(false);
                            if ((this.beanCounter < 3))
                            {
                                // beanCounter goes 1, 2, 3, each with a matching eat sound. SFXOff
                                // silences the sound, but the count still rises.
                                this.beanCounter++;
                                if ((this.beanCounter == 1))
                                {
                                    if ((GlobalsScript.SFXOff != true))
                                    {
                                        GlobalsScript.audio.PlayOneShot(GlobalsScript.RpigEat1Sound);
                                    }
                                }
                                else if ((this.beanCounter == 2))
                                {
                                    if ((GlobalsScript.SFXOff != true))
                                    {
                                        GlobalsScript.audio.PlayOneShot(GlobalsScript.RpigEat2Sound);
                                    }
                                }
                                else if ((this.beanCounter == 3))
                                {
                                    if ((GlobalsScript.SFXOff != true))
                                    {
                                        GlobalsScript.audio.PlayOneShot(GlobalsScript.RpigEat3Sound);
                                    }
                                }

                                // At counts 1 and 2 the rpig sprite is set to stage 2 or stage 3.
                                // At 3 the Animator takes over with the redRpig controller. The
                                // blink code at the end of Update sets sprites only for counts 0
                                // to 2, so it leaves this animation alone.
                                if ((this.beanCounter < 3))
                                {
                                    if ((this.beanCounter == 1))
                                    {
                                        this.rpig.GetComponent<SpriteRenderer>().sprite =
                                            GlobalsScript.rpig2_Sprite;
                                    }
                                    else if ((this.beanCounter == 2))
                                    {
                                        this.rpig.GetComponent<SpriteRenderer>().sprite =
                                            GlobalsScript.rpig3_Sprite;
                                    }
                                }
                                else
                                {
                                    this.rpig.GetComponent<Animator>().enabled = true;
                                    this.rpig.GetComponent<Animator>().runtimeAnimatorController =
                                        GlobalsScript.redRpig;
                                }
                            }
                        }
                    }
                }
            }

            // The floor scrolls only while the cat is not falling down a gap, so the ground stops
            // while the cat drops.
            if ((this.isFallingDownGap != true && GlobalsScript.cutSceneFinished == true))
            {
                this.MoveFloor();
            }

            // Each enemy slot is a fixed field, moved by its helper only while active. Inactive
            // slots are skipped and keep their last position.
            if ((this.flubby1.activeInHierarchy == true))
            {
                this.MoveFlubby(this.flubby1);
            }

            if ((this.flubby2.activeInHierarchy == true))
            {
                this.MoveFlubby(this.flubby2);
            }

            if ((this.copterpop1.activeInHierarchy == true))
            {
                this.MoveCopterpop(this.copterpop1);
            }

            if ((this.copterpop2.activeInHierarchy == true))
            {
                this.MoveCopterpop(this.copterpop2);
            }

            if ((this.copterpop3.activeInHierarchy == true))
            {
                this.MoveCopterpop(this.copterpop3);
            }

            if ((this.copterpop4.activeInHierarchy == true))
            {
                this.MoveCopterpop(this.copterpop4);
            }

            if ((this.copterpop5.activeInHierarchy == true))
            {
                this.MoveCopterpop(this.copterpop5);
            }

            if ((this.groundGuy1.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy1);
            }

            if ((this.groundGuy2.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy2);
            }

            if ((this.groundGuy3.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy3);
            }

            if ((this.groundGuy4.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy4);
            }

            if ((this.groundGuy5.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy5);
            }

            if ((this.groundGuy6.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy6);
            }

            if ((this.groundGuy7.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy7);
            }

            if ((this.groundGuy8.activeInHierarchy == true))
            {
                this.MoveGroundGuy(this.groundGuy8);
            }

            if ((this.chunkers1.activeInHierarchy == true))
            {
                this.MoveChunkers(this.chunkers1);
            }

            if ((this.chunkers2.activeInHierarchy == true))
            {
                this.MoveChunkers(this.chunkers2);
            }

            if ((this.chunkers3.activeInHierarchy == true))
            {
                this.MoveChunkers(this.chunkers3);
            }

            if ((this.chunkers4.activeInHierarchy == true))
            {
                this.MoveChunkers(this.chunkers4);
            }

            if ((this.chunkers5.activeInHierarchy == true))
            {
                this.MoveChunkers(this.chunkers5);
            }

            if ((this.eyebros1.activeInHierarchy == true))
            {
                this.MoveEyebros(this.eyebros1);
            }

            if ((this.eyebros2.activeInHierarchy == true))
            {
                this.MoveEyebros(this.eyebros2);
            }

            // Magma is moved along with its volcano. Whether MoveMagma runs depends on the volcano
            // being active, not the magma.
            if ((this.volcano1.activeInHierarchy == true))
            {
                this.MoveMagma(this.magma1, this.volcano1);
            }

            if ((this.volcano2.activeInHierarchy == true))
            {
                this.MoveMagma(this.magma2, this.volcano2);
            }

            if ((this.flicky.activeInHierarchy == true))
            {
                this.MoveFlicky(this.flicky);
            }

            // Active zaps are moved first. Any zap that is inactive, including one MoveZap
            // switched off a moment earlier, is queued for removal in the same pass.
            foreach (GameObject popzap in this.popzapArray)
            {
                if ((popzap.activeInHierarchy == true))
                {
                    this.MoveZap(popzap);
                }

                if ((popzap.activeInHierarchy != true))
                {
                    this.popzapArray_ToRemove.Add(popzap);
                }
            }

            // Removal happens in a second loop, so popzapArray is not changed while the first loop
            // is enumerating it. Each removed zap is destroyed, not reused. The queue is cleared
            // afterward so the next frame starts with it empty.
            foreach (GameObject inactiveZap in this.popzapArray_ToRemove)
            {
                this.popzapArray.Remove(inactiveZap);
                Object.Destroy(inactiveZap);
            }

            this.popzapArray_ToRemove.Clear();
            // Active reticles are moved by MoveReticle. They stay in reticleArray until the
            // quick-shoot firing step destroys all of them.
            for (j = 0; (j < this.reticleArray.Count); j++)
            {
                if (((this.reticleArray[j] as GameObject).activeInHierarchy == true))
                {
                    this.MoveReticle(this.reticleArray[j] as GameObject);
                }
            }

            // Gap logic runs only when at least one gap is active and the cat is not already
            // falling.
            if (((this.gap1.activeInHierarchy == true) || (this.gap2.activeInHierarchy == true)))
            {
                if (!this.isFallingDownGap)
                {
                    // gap defaults to gap1 and then follows the current floor: floor_2 selects
                    // gap2, and any other floor keeps gap1.
                    gap = this.gap1;
                    if ((this.currentFloor == this.floor_1))
                    {
                        gap = this.gap1;
                    }
                    else if ((this.currentFloor == this.floor_2))
                    {
                        gap = this.gap2;
                    }

                    // In the tap-to-jump tutorial step, suppose the current floor's gap passes
                    // world x iPositionX(275) while the cat is on the ground and
                    // tutorial2PausedForJump is false. Then pauseTutorial is set, and this whole
                    // gameplay block stops on the next frame.
                    if (((gap.activeInHierarchy == true) && (this.tutorialState == TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP)))
                    {
                        if ((gap.transform.position.x < GlobalsScript.iPositionX(275f)))
                        {
                            Debug.Log("PAUSE GAP");
                            if (((this.isJumping == false) && (this.tutorial2PausedForJump == false)))
                            {
                                this.pauseTutorial = true;
                                this.greatDisplayedForThisStep = false;
                            }
                        }
                    }

                    // Both gaps are checked every frame, not only the one chosen above.
                    for (i = 0; (i < 2); i++)
                    {
                        if ((i == 0))
                        {
                            gap = this.gap1;
                        }
                        else
                        {
                            gap = this.gap2;
                        }

                        // The fall zone is world x between -330 and -230 while the rocket pig
                        // effect is off. A cat on the ground inside it always falls. A jumping cat
                        // falls only once it is descending and below local y -70. A cat that is
                        // still rising passes over.
                        if (((gap.transform.position.x > -330f) &&
                             (gap.transform.position.x < -230f) &&
                             (this.rocketPigActivatedCounter < 0) && (gap.activeInHierarchy == true)))
                        {
                            this.checkForFalling = true;
                            if ((this.checkForFalling || (this.isSliding == true)))
                            {
                                if ((!this.isJumping || (this.isFalling == true)))
                                {
                                    // A slide into the zone, when the cat is not rising, starts
                                    // the fall at once regardless of height. The isFallingDownGap
                                    // guard here and below means the sound, the animator stop and
                                    // the sprite change happen only once per fall.
                                    if (((this.isSliding == true) && (this.isFallingDownGap != true)))
                                    {
                                        if ((GlobalsScript.SFXOff != true))
                                        {
                                            GlobalsScript.audio.PlayOneShot(GlobalsScript.FalldownSound);
                                        }

                                        // Setting isFallingDownGap stops MoveFloor, bean motion,
                                        // new jumps and scoring. The code just after this loop
                                        // then takes over the cat's motion.
                                        this.isFallingDownGap = true;
                                        this.currentCatAnimation = "catFallingAction";
                                        this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled =
                                            false;
                                        this.cat.transform.Find("aceAnim")
                                                .GetComponent<SpriteRenderer>().sprite =
                                            GlobalsScript.aceJump6_Sprite;
                                    }

                                    if ((((this.isFalling == true) &&
                                          (this.cat.transform.localPosition.y < -70f)) ||
                                         (this.isJumping != true)))
                                    {
                                        if (this.isFallingDownGap != true)
                                        {
                                            if ((GlobalsScript.SFXOff != true))
                                            {
                                                GlobalsScript.audio.PlayOneShot(GlobalsScript.FalldownSound);
                                            }

                                            this.isFallingDownGap = true;
                                            this.currentCatAnimation = "catFallingAction";
                                            this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
                                            this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                                GlobalsScript.aceJump6_Sprite;
                                        }
                                    }
                                }
                            }
                        }
                        else if ((gap.transform.position.x < -640f))
                        {
                            gap.SetActive(false);
                        }
                    }
                }
            }

            // During a gap fall the cat drifts right at 45 per second and drops at 250 per second,
            // speeding up to 350 per second below local y -120. Going from -120 to -500 therefore
            // takes about 1.1 seconds.
            if ((this.isFallingDownGap == true))
            {
                if ((this.cat.transform.localPosition.y > -500f))
                {
                    if ((this.cat.transform.localPosition.y < -120f))
                    {
                        this.cat.transform.localPosition = new Vector3(
                            this.cat.transform.localPosition.x + (45f * Time.deltaTime),
                            this.cat.transform.localPosition.y - (350f * Time.deltaTime),
                            this.cat.transform.localPosition.z);
                    }
                    else
                    {
                        this.cat.transform.localPosition = new Vector3(
                            this.cat.transform.localPosition.x + (45f * Time.deltaTime),
                            this.cat.transform.localPosition.y - (250f * Time.deltaTime),
                            this.cat.transform.localPosition.z);
                    }
                }
                else if ((GlobalsScript.isDead != true))
                {
                    // At local y -500 AceDied is called. The isDead check means it is not called
                    // again once isDead is set.
                    this.AceDied();
                }
            }

            // Hurt handling runs only while the rocket pig effect is off. While the effect is on,
            // the else branch clears any hurt and resets the tint every frame.
            if (this.rocketPigActivatedCounter < 0)
            {
                if ((this.hurtTimer > 0f))
                {
                    // hurtTimer drains 10 per second, so a value of 5 lasts half a second. The
                    // renderer is switched on again on every frame of the hurt.
                    this.hurtTimer -= (10f * Time.deltaTime);
                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().enabled = true;
                    // The orange tint is written only when the green channel differs, so it is not
                    // rewritten every frame. 0.4901961 is the tint's own green value.
                    if ((this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().color.g != 0.4901961f))
                    {
                        this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().color =
                            new Color(1f, 0.4901961f, 0.1960784f, 1f);
                    }

                    this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
                    // This block runs only on a frame when the controller is not yet ace_hurt. The
                    // hurt animation is therefore not restarted, and the hit sound is not
                    // replayed, on every frame of a hurt.
                    if ((this.cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController !=
                         GlobalsScript.ace_hurt))
                    {
                        this.cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController =
                            GlobalsScript.ace_hurt;
                        this.currentCatAnimation = "catHurtAction";
                        if ((GlobalsScript.SFXOff != true))
                        {
                            // UnityEngine.Random.Range with ints excludes the top value, so rnd is
                            // 0 to 4, one for each of the five hit sounds.
                            rnd = UnityEngine.Random.Range(0, 5);
                            if ((GlobalsScript.SFXOff != true))
                            {
                                if ((rnd == 0))
                                {
                                    GlobalsScript.audio.PlayOneShot(GlobalsScript.AceHit1Sound);
                                }
                                else if ((rnd == 1))
                                {
                                    GlobalsScript.audio.PlayOneShot(GlobalsScript.AceHit2Sound);
                                }
                                else if ((rnd == 2))
                                {
                                    GlobalsScript.audio.PlayOneShot(GlobalsScript.AceHit3Sound);
                                }
                                else if ((rnd == 3))
                                {
                                    GlobalsScript.audio.PlayOneShot(GlobalsScript.AceHit4Sound);
                                }
                                else if ((rnd == 4))
                                {
                                    GlobalsScript.audio.PlayOneShot(GlobalsScript.AceHit5Sound);
                                }
                            }
                        }
                    }

                    // When the timer runs out, the cat's animation goes back to slide or run to
                    // match its state, and a cat in mid-jump is left to the jump code. hurtTimer
                    // is set to exactly 0 because the jump code changes sprites only when
                    // hurtTimer == 0f.
                    if ((this.hurtTimer <= 0f))
                    {
                        this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().enabled = true;
                        if ((this.isSliding == true))
                        {
                            if ((this.cat.transform.Find("aceAnim").GetComponent<Animator>()
                                     .runtimeAnimatorController != GlobalsScript.ace_slide))
                            {
                                this.cat.transform.Find("aceAnim").GetComponent<Animator>()
                                        .runtimeAnimatorController = GlobalsScript.ace_slide;
                                this.currentCatAnimation = "catSlidingAction";
                            }

                            this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
                        }
                        else if ((this.isJumping == false) && (this.isFallingDownGap != true))
                        {
                            if ((this.cat.transform.Find("aceAnim").GetComponent<Animator>()
                                     .runtimeAnimatorController != GlobalsScript.ace_run))
                            {
                                this.cat.transform.Find("aceAnim").GetComponent<Animator>()
                                        .runtimeAnimatorController = GlobalsScript.ace_run;
                                this.currentCatAnimation = "catRunningAction";
                            }

                            this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
                        }

                        this.hurtTimer = 0f;
                        this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().color =
                            new Color(1f, 1f, 1f, 1f);
                    }
                }
            }
            else
            {
                // While the rocket pig effect is on, any leftover hurt is cancelled and the normal
                // white tint restored.
                this.hurtTimer = 0f;
                this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().color =
                    new Color(1f, 1f, 1f, 1f);
            }
        }

        // The cutscene is stepped outside the gameplay gate, because that gate requires
        // cutSceneFinished to be true.
        if (GlobalsScript.cutSceneFinished == false)
        {
            this.StepThroughCutscene();
        }

        // Warning blinks: flashTimer drains 100 per second and is reset to 30, so each active
        // warning toggles its renderer every 0.3 seconds. All warnings share this one timer, so
        // they blink in step.
        if (this.gamePaused == false)
        {
            this.flashTimer -= (100f * Time.deltaTime);
            if ((this.flashTimer <= 0f))
            {
                // flickWarning blinks only while flicky itself is active; the warning's own active
                // state is not checked.
                if ((this.flicky.activeInHierarchy == true))
                {
                    if ((this.flickWarning.renderer.enabled == true))
                    {
                        this.flickWarning.renderer.enabled = false;
                    }
                    else
                    {
                        this.flickWarning.renderer.enabled = true;
                    }
                }

                if ((this.jumpWarning.activeInHierarchy == true))
                {
                    if ((this.jumpWarning.renderer.enabled == true))
                    {
                        this.jumpWarning.renderer.enabled = false;
                    }
                    else
                    {
                        this.jumpWarning.renderer.enabled = true;
                    }
                }

                if ((this.chunkersTapWarning1.activeInHierarchy == true))
                {
                    if ((this.chunkersTapWarning1.renderer.enabled == true))
                    {
                        this.chunkersTapWarning1.renderer.enabled = false;
                    }
                    else
                    {
                        this.chunkersTapWarning1.renderer.enabled = true;
                    }
                }

                if ((this.chunkersTapWarning2.activeInHierarchy == true))
                {
                    if ((this.chunkersTapWarning2.renderer.enabled == true))
                    {
                        this.chunkersTapWarning2.renderer.enabled = false;
                    }
                    else
                    {
                        this.chunkersTapWarning2.renderer.enabled = true;
                    }
                }

                if ((this.rpigTapWarning.activeInHierarchy == true))
                {
                    if ((this.rpigTapWarning.renderer.enabled == true))
                    {
                        this.rpigTapWarning.renderer.enabled = false;
                    }
                    else
                    {
                        this.rpigTapWarning.renderer.enabled = true;
                    }
                }

                if ((this.copterpopTapWarning.activeInHierarchy == true))
                {
                    if ((this.copterpopTapWarning.renderer.enabled == true))
                    {
                        this.copterpopTapWarning.renderer.enabled = false;
                    }
                    else
                    {
                        this.copterpopTapWarning.renderer.enabled = true;
                    }
                }

                this.flashTimer = 30f;
            }
        }

        // Second gameplay gate: the same as the first, with gameIsRestarting also excluded. It
        // covers timers, quick-shoot, the rpig, the tutorial, the monster and the camera.
        if ((((this.gameIsRestarting != true) && (this.gamePaused != true)) && !GlobalsScript.isDead) &&
            !this.pauseTutorial &&
            GlobalsScript.cutSceneFinished == true)
        {
            // The right end of the current floor is half its rendered width plus its local x. For
            // example, a floor 960 wide at local x -100 gives 380.
            this.currentFloorTail = ((this.currentFloor.renderer.bounds.size.x / 2f) +
                                     this.currentFloor.transform.localPosition.x);
            // A module pull requested elsewhere through willPullNext is done here, once, right
            // after the floor tail has been updated for this frame.
            if (this.willPullNext)
            {
                this.PullNextModule();
                this.willPullNext = false;
            }

            // stunCounter drains 100 per second and is clamped to exactly 0, because several
            // checks in this method test stunCounter == 0f.
            if ((this.stunCounter > 0f))
            {
                this.stunCounter -= (100f * Time.deltaTime);
                if ((this.stunCounter < 0f))
                {
                    this.stunCounter = 0f;
                }
            }

            // quickShootCounter drains 100 per second, but only once tutorial4Timer is 0. In the
            // copterpop tutorial step the quick-shoot phase is therefore held until that 2-second
            // timer has run out.
            if ((this.quickShootCounter > 0f))
            {
                if (this.tutorial4Timer <= 0f)
                {
                    this.quickShootCounter -= (100f * Time.deltaTime);
                }

                // On the first quick-shoot frame the overlay is switched on fully transparent. On
                // later frames its alpha fades up to 0.6078 at 3.5 per second, which takes about
                // 0.17 seconds.
                if (whiteScreen.activeInHierarchy != true)
                {
                    this.whiteScreen.SetActive(true);
                    this.whiteScreen.GetComponent<SpriteRenderer>().color =
                        new Color(0.1960784f, 0.6196079f, 0.8431373f, 0f);
                }
                else
                {
                    if ((this.whiteScreen.GetComponent<SpriteRenderer>().color.a < 0.6078431f))
                    {
                        fadeColor = this.whiteScreen.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0.6078431f, (Time.deltaTime * 3.5f));
                        this.whiteScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        // In the copterpop tutorial step, once the overlay is fully shown and
                        // tutorial4Counter is 1, the tutorial pauses and the counter moves to 2,
                        // so this pause happens only once.
                        if (((this.whiteScreen.GetComponent<SpriteRenderer>().color.a >= 0.6078431f) &&
                             (this.tutorialState == TUTORIAL_THESE_ARE_COPTERPOPS)))
                        {
                            if ((this.tutorial4Counter == 1))
                            {
                                this.pauseTutorial = true;
                                this.tutorial4Counter++;
                            }
                        }
                    }
                }

                // At the end of the phase the counter is set to exactly 0, because the firing step
                // below and many moves test quickShootCounter == 0f. The cat's Animator is
                // switched back on and the overlay hidden.
                if ((this.quickShootCounter <= 0f))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
                    this.quickShootCounter = 0f;
                    if (this.whiteScreen.activeInHierarchy)
                    {
                        this.whiteScreen.SetActive(false);
                    }
                }
            }

            // Firing happens on the first frame the counter is 0 with queued touches and reticles,
            // which is the same frame the phase ended just above.
            if ((((this.quickShootCounter == 0f) && (this.copterpopTouchArray.Count != 0)) &&
                 (this.reticleArray.Count != 0)))
            {
                if (GlobalsScript.SFXOff != true)
                {
                    GlobalsScript.audio.PlayOneShot(GlobalsScript.LazerSound);
                }

                // popCount and popCounter are reset here and consumed by the pop-sound queue later
                // in this method. Because popCounter starts at 0, the first pop sound plays at
                // once.
                this.popCount = 0;
                this.popCounter = 0f;
                // Each active copterpop is tested against every active reticle. A hit switches the
                // copterpop off, adds one to popCount and spawns a zap at its position.
                foreach (GameObject popCopter in this.copterpopArray)
                {
                    if ((popCopter.activeInHierarchy == true))
                    {
                        for (i = 0; (i < this.reticleArray.Count); i++)
                        {
                            if (((this.reticleArray[i] as GameObject).activeInHierarchy == true))
                            {
                                worldPoint = (this.reticleArray[i] as GameObject).transform.position;
                                // z is set to 3 because Bounds.Contains tests all three axes, so
                                // the point must also fall inside the collider's z range.
                                worldPoint.z = 3f;
                                hitCopterpop = popCopter.collider2D.bounds.Contains(worldPoint);
                                if ((hitCopterpop == true))
                                {
                                    this.popCount++;
                                    copterpopZap = this.AddZap();
                                    // Zaps are placed at z 4 and added to popzapArray, where the
                                    // loop above moves them and later destroys them.
                                    copterpopZap.transform.position = new Vector3(popCopter.transform.position.x,
                                        popCopter.transform.position.y, 4f);
                                    this.popzapArray.Add(copterpopZap);
                                    popCopter.SetActive(false);
                                }
                            }
                        }
                    }
                }

                // All queued touches and every reticle, hit or not, are cleared, so one firing
                // uses them all up.
                this.copterpopTouchArray.Clear();
                foreach (GameObject reticle in reticleArray)
                {
                    Object.Destroy(reticle);
                }

                this.reticleArray.Clear();
                // fartFlash is shown red at alpha 250/255, and copterpopFlash marks it as coming
                // from a copterpop firing.
                this.fartFlash.SetActive(true);
                this.fartFlash.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 250f / 255f);
                this.copterpopFlash = true;
            }

            // The rpig follows the cat 65 units behind it. It bobs between 70 and 100 above the
            // cat at 60 per second, so each half of the bob takes 0.5 seconds. rpigY and rpigUp
            // are kept in GlobalsScript. The rpig freezes during quick-shoot and while the rocket
            // pig effect is on.
            if (((this.quickShootCounter == 0f) && (this.rocketPigActivatedCounter < 0)))
            {
                rpigFollowX = 0f;
                if (GlobalsScript.cutSceneFinished)
                {
                    rpigFollowX = this.cat.transform.localPosition.x - 65f;
                }
                else
                {
                    rpigFollowX = this.rpig.transform.localPosition.x;
                }

                if ((GlobalsScript.rpigUp == false))
                {
                    // Moving down, the offset turns upward once it reaches 70 or less.
                    GlobalsScript.rpigY -= (60f * Time.deltaTime);
                    this.rpig.transform.localPosition = new Vector3(rpigFollowX,
                        this.cat.transform.localPosition.y + GlobalsScript.rpigY,
                        this.rpig.transform.localPosition.z);
                    if ((GlobalsScript.rpigY <= 70f))
                    {
                        GlobalsScript.rpigUp = true;
                    }
                }
                else
                {
                    // Moving up, the offset turns downward once it reaches 100 or more.
                    GlobalsScript.rpigY += (60f * Time.deltaTime);
                    this.rpig.transform.localPosition = new Vector3(rpigFollowX,
                        this.cat.transform.localPosition.y + GlobalsScript.rpigY,
                        this.rpig.transform.localPosition.z);
                    if ((GlobalsScript.rpigY >= 100f))
                    {
                        GlobalsScript.rpigUp = false;
                    }
                }
            }

            // While the rocket pig effect is on, the fart sprite sits 30 left of and 20 below the
            // rpig. Once the effect ends, the sprite is switched off.
            if ((this.rocketPigFart.activeInHierarchy == true))
            {
                if ((this.rocketPigActivatedCounter >= 0))
                {
                    this.rocketPigFart.transform.localPosition = new Vector3(this.rpig.transform.localPosition.x - 30f,
                        this.rpig.transform.localPosition.y - 20f, this.rocketPigFart.transform.localPosition.z);
                }
                else
                {
                    this.rocketPigFart.SetActive(false);
                }
            }

            // fartFlash fades at 3.5 per second. From 250/255 it crosses 25/255 after about 0.25
            // seconds, is then set to alpha 0, and on the next frame the else branch switches it
            // off.
            if ((this.fartFlash.GetComponent<SpriteRenderer>().color.a > (25f / 255)))
            {
                fadeColor = this.fartFlash.GetComponent<SpriteRenderer>().color;
                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 3.5f));
                this.fartFlash.GetComponent<SpriteRenderer>().color = fadeColor;
                if ((this.copterpopFlash == true))
                {
                    if ((this.fartFlash.GetComponent<SpriteRenderer>().color.a > 200f))
                    {
                        this.fartFlash.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f,
                            this.fartFlash.GetComponent<SpriteRenderer>().color.a);
                    }
                    else if ((this.fartFlash.GetComponent<SpriteRenderer>().color.a > 250f))
                    {
                        this.fartFlash.GetComponent<SpriteRenderer>().color = new Color(1f, 100f / 255f, 0f,
                            this.fartFlash.GetComponent<SpriteRenderer>().color.a);
                    }
                    else if ((this.fartFlash.GetComponent<SpriteRenderer>().color.a > 250f))
                    {
                        this.fartFlash.GetComponent<SpriteRenderer>().color = new Color(1f, 170f / 255f, 0f,
                            this.fartFlash.GetComponent<SpriteRenderer>().color.a);
                    }
                }

                if ((this.fartFlash.GetComponent<SpriteRenderer>().color.a <= (25f / 255)))
                {
                    fadeColor = this.fartFlash.GetComponent<SpriteRenderer>().color;
                    this.fartFlash.GetComponent<SpriteRenderer>().color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, 0f);
                }
            }
            else
            {
                if (this.fartFlash.activeInHierarchy)
                {
                    this.fartFlash.SetActive(false);
                }
            }

            // slideCounter drains 100 per second, so a value of 50 lasts half a second. When it
            // runs out while sliding, the slide ends and the run animation returns.
            if ((this.slideCounter > 0f))
            {
                this.slideCounter -= (100f * Time.deltaTime);
            }

            if ((this.slideCounter <= 0f && this.isSliding))
            {
                // The counter is clamped to exactly 0 and the renderer forced on, so the run
                // starts from a clean state.
                this.slideCounter = 0f;
                this.isSliding = false;
                this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().enabled = true;
                if ((this.cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController !=
                     GlobalsScript.ace_run))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController =
                        GlobalsScript.ace_run;
                }

                this.currentCatAnimation = "catRunningAction";
            }

            // Boost sequence: while currentCatAnimation is the boost and the rocket pig counter is
            // above 0, the cat's sprite is picked from its x. The rpig is held 10 right of and 25
            // below the cat.
            if (((string.CompareOrdinal(this.currentCatAnimation, "catBoostAction") == 0) &&
                 (this.rocketPigActivatedCounter > 0)))
            {
                // From iPositionX(210) to iPositionX(260) the cat shows boost frame 2. Otherwise
                // the first matching upper bound of 310, 360, 410 or 460 picks frames 3 to 6, so
                // an x at or below 210 also shows frame 3.
                if ((this.cat.transform.localPosition.x < GlobalsScript.iPositionX(260f)) &&
                    (this.cat.transform.localPosition.x > GlobalsScript.iPositionX(210f)))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                        GlobalsScript.aceBoost2_Sprite;
                    this.rpig.transform.localPosition = new Vector3(this.cat.transform.localPosition.x + 10f,
                        this.cat.transform.localPosition.y - 25f, this.rpig.transform.localPosition.z);
                }
                else if (this.cat.transform.localPosition.x < GlobalsScript.iPositionX(310f))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                        GlobalsScript.aceBoost3_Sprite;
                    this.rpig.transform.localPosition = new Vector3(this.cat.transform.localPosition.x + 10f,
                        this.cat.transform.localPosition.y - 25f, this.rpig.transform.localPosition.z);
                }
                else if (this.cat.transform.localPosition.x < GlobalsScript.iPositionX(360f))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                        GlobalsScript.aceBoost4_Sprite;
                    this.rpig.transform.localPosition = new Vector3(this.cat.transform.localPosition.x + 10f,
                        this.cat.transform.localPosition.y - 25f, this.rpig.transform.localPosition.z);
                }
                else if (this.cat.transform.localPosition.x < GlobalsScript.iPositionX(410f))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                        GlobalsScript.aceBoost5_Sprite;
                    this.rpig.transform.localPosition = new Vector3(this.cat.transform.localPosition.x + 10f,
                        this.cat.transform.localPosition.y - 25f, this.rpig.transform.localPosition.z);
                }
                else if (this.cat.transform.localPosition.x < GlobalsScript.iPositionX(460f))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                        GlobalsScript.aceBoost6_Sprite;
                    this.rpig.transform.localPosition = new Vector3(this.cat.transform.localPosition.x + 10f,
                        this.cat.transform.localPosition.y - 25f, this.rpig.transform.localPosition.z);
                }
                else if (this.cat.transform.localPosition.x < GlobalsScript.iPositionX(310f))
                {
                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                        GlobalsScript.aceBoost7_Sprite;
                    this.rpig.transform.localPosition = new Vector3(this.cat.transform.localPosition.x + 10f,
                        this.cat.transform.localPosition.y - 25f, this.rpig.transform.localPosition.z);
                }

                // The cat moves right at 200 per second until iPositionX(400). Its y is steered at
                // the same speed into the band from -25 to -21.
                if (this.cat.transform.localPosition.x < GlobalsScript.iPositionX(400f))
                {
                    this.cat.transform.localPosition = new Vector3(
                        this.cat.transform.localPosition.x + (100f * Time.deltaTime * 2f),
                        this.cat.transform.localPosition.y, this.cat.transform.localPosition.z);
                }

                if (this.cat.transform.localPosition.y < -25f)
                {
                    this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                        this.cat.transform.localPosition.y + (100f * Time.deltaTime * 2f),
                        this.cat.transform.localPosition.z);
                }
                else if (this.cat.transform.localPosition.y > -21f)
                {
                    this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                        this.cat.transform.localPosition.y - (100f * Time.deltaTime * 2f),
                        this.cat.transform.localPosition.z);
                }
            }
            else if (((string.CompareOrdinal(this.currentCatAnimation, "catBoostAction") == 0) &&
                      (this.rocketPigActivatedCounter == -1)))
            {
                this.cat.transform.Find("aceAnim").GetComponent<Animator>().runtimeAnimatorController =
                    GlobalsScript.ace_run;
                this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
                this.currentCatAnimation = "catRunningAction";
                this.isFalling = true;
                this.isJumping = true;
            }

            // After the tutorial, speedModifier rises by 0.012 per second. With the clamp below,
            // going from 2.5 to 4.8 takes about 192 seconds.
            if (this.tutorialState > TUTORIAL_AWESOME_NOW)
            {
                this.speedModifier += (0.006f * Time.deltaTime) * 2f;
            }

            // changeSpeedModifier recovers toward 0 at 0.16 per second and is capped at 0, so a
            // value of -1 is back at 0 after 6.25 seconds. While it is negative, the monster can
            // close in once readyForModule5 is set.
            this.changeSpeedModifier += (0.08f * Time.deltaTime) * 2f;
            if ((this.changeSpeedModifier > 0f))
            {
                this.changeSpeedModifier = 0f;
            }

            // The 2.5 to 4.8 clamp runs every frame, during the tutorial too.
            if ((this.speedModifier < 2.5f))
            {
                this.speedModifier = 2.5f;
            }
            else if ((this.speedModifier > 4.8f))
            {
                this.speedModifier = 4.8f;
            }

            // Outside a gap fall and the rocket pig effect, the cat is pulled back left at 200 per
            // second to local x -320 and then snapped exactly onto it.
            if ((this.isFallingDownGap != true && (this.rocketPigActivatedCounter < 0)))
            {
                if ((this.cat.transform.localPosition.x > -320f))
                {
                    this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x - (200f * Time.deltaTime),
                        this.cat.transform.localPosition.y, this.cat.transform.localPosition.z);
                }
                else
                {
                    if ((this.cat.transform.localPosition.x != -320f))
                    {
                        this.cat.transform.localPosition = new Vector3(-320f, this.cat.transform.localPosition.y,
                            this.cat.transform.localPosition.z);
                    }
                }
            }

            // Tutorial state machine. Each step switches its panel on at alpha 0 on its first
            // frame, fades it in on later frames and checks its own exit condition. Panels from
            // earlier steps are faded out by the block after this switch.
            if (this.tutorialState <= TUTORIAL_AWESOME_NOW)
            {
                switch (this.tutorialState)
                {
                    case 0:
                        // tutorial1 is set up once. tutorialTimer 425 moves on to the next step
                        // after 4.25 seconds. The three buttons are hidden at alpha 0, and the
                        // dark overlay is placed at the origin and shown.
                        if ((this.tutorial1.activeInHierarchy != true))
                        {
                            this.tutorial1.SetActive(true);
                            this.tutorial1.transform.position = new Vector3(GlobalsScript.iPositionX(180f),
                                GlobalsScript.iPositionX(600f), this.tutorial1.transform.position.z);
                            this.tutorial1.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.tutorialTimer = 425f;
                            this.slideButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.jumpRightButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.blackBehindScreen.transform.position = new Vector3(0f, 0f,
                                this.blackBehindScreen.transform.position.z);
                            this.blackBehindScreen.SetActive(true);
                            Debug.Log("TUTORIAL1 SET ACTIVE");
                        }
                        else
                        {
                            // Fade-ins at Time.deltaTime * 4f take a quarter second to go from 0
                            // to 1.
                            if ((this.tutorial1.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                Debug.Log("TUTORIAL STATE:" + this.tutorialState);
                                fadeColor = this.tutorial1.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f,
                                    (Time.deltaTime * 4f));
                                this.tutorial1.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        break;
                    case 1:
                        // Step 1 uses the same 4.25-second timer and fades the rpig in at the same
                        // rate.
                        if ((this.tutorial2.activeInHierarchy != true))
                        {
                            this.tutorial2.SetActive(true);
                            this.tutorial2.transform.position = new Vector3(GlobalsScript.iPositionX(170f),
                                GlobalsScript.iPositionX(600f), this.tutorial2.transform.position.z);
                            this.tutorial2.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.tutorialTimer = 425f;
                        }
                        else
                        {
                            if ((this.tutorial2.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial2.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f,
                                    (Time.deltaTime * 4f));
                                this.tutorial2.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.rpig.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.rpig.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.rpig.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        break;
                    case 2:
                        // Step 2 brings in the jump buttons and both floors at alpha 0. The panel
                        // and the floors fade in over a full second, the buttons over a quarter
                        // second.
                        if ((this.tutorial3.activeInHierarchy != true))
                        {
                            this.tutorial3.SetActive(true);
                            this.tutorial3.transform.position = new Vector3(GlobalsScript.iPositionX(480f),
                                GlobalsScript.iPositionX(470f), this.tutorial3.transform.position.z);
                            this.tutorial3.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.greatDisplayedForThisStep = false;
                            this.jumpLeftButton.SetActive(true);
                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.jumpRightButton.SetActive(true);
                            this.jumpRightButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.floor_1.SetActive(true);
                            this.floor_1.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.floor_2.SetActive(true);
                            this.floor_2.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                        }
                        else
                        {
                            if ((this.tutorial3.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial3.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, Time.deltaTime);
                                this.tutorial3.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.jumpLeftButton.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.jumpRightButton.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.floor_1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.floor_1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, Time.deltaTime);
                            this.floor_1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.floor_2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        // The jump buttons flash using beanCanFlashTimer. It is reset to 6 and
                        // drained at 50 per second, so they swap color every 0.12 seconds.
                        this.beanCanFlashTimer -= (50f * Time.deltaTime);
                        if ((this.beanCanFlashTimer <= 0f))
                        {
                            if ((this.jumpLeftButton.GetComponent<SpriteRenderer>().color.r == 1f))
                            {
                                this.jumpLeftButton.GetComponent<SpriteRenderer>().color = new Color(0.6078431f,
                                    0.6078431f, 0f);
                                this.jumpRightButton.GetComponent<SpriteRenderer>().color = new Color(0.6078431f,
                                    0.6078431f, 0f);
                            }
                            else
                            {
                                this.jumpLeftButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
                                this.jumpRightButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
                            }

                            this.beanCanFlashTimer = 6f;
                        }

                        // The step ends after more than 6 counted jumps, and the buttons are left
                        // white.
                        if ((this.tutorial2JumpCounter > 6))
                        {
                            this.tutorialState++;
                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
                            this.jumpRightButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
                        }

                        break;
                    case 3:
                        // Step 3 brings in the slide button. The jump buttons dim to 175/255, the
                        // overlay thins to 200/255, and the step ends after more than 4 counted
                        // slides.
                        if ((this.tutorial4.activeInHierarchy == false))
                        {
                            this.tutorial4.SetActive(true);
                            this.tutorial4.transform.position =
                                new Vector3(GlobalsScript.iPositionX(280f), GlobalsScript.iPositionX(600f),
                                    this.tutorial4.transform.position.z);
                            this.tutorial4.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.greatDisplayedForThisStep = false;
                            this.slideButton.SetActive(true);
                            this.slideButton.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                        }
                        else
                        {
                            if ((this.tutorial4.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial4.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, Time.deltaTime);
                                this.tutorial4.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.slideButton.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.slideButton.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, Time.deltaTime);
                            this.slideButton.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a > (175f / 255f)))
                        {
                            fadeColor = this.jumpLeftButton.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 175f / 255f, (Time.deltaTime * 4f));
                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.jumpRightButton.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > (200f / 255f)))
                        {
                            fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 200f / 255f, Time.deltaTime);
                            this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.tutorial3SlideCounter > 4))
                        {
                            this.tutorialState++;
                        }

                        break;
                    case 4:
                        // Step 4 sets tutorial4Timer to 200, so its panel waits 2 seconds before
                        // fading in; the same timer holds back the quick-shoot counter. The
                        // overlay thins to 175/255, and the step ends when tutorial4Counter passes
                        // 4.
                        if ((this.tutorial5.activeInHierarchy != true))
                        {
                            this.tutorial5.SetActive(true);
                            this.tutorial5.transform.position =
                                new Vector3(GlobalsScript.iPositionX(650f), GlobalsScript.iPositionX(410f),
                                    this.tutorial5.transform.position.z);
                            this.tutorial5.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.tutorial4Timer = 200f;
                            this.greatDisplayedForThisStep = false;
                        }
                        else
                        {
                            // This fade requires tutorial4Timer to be exactly 0, which the timer
                            // block below ensures by clamping it.
                            if (((this.tutorial5.GetComponent<SpriteRenderer>().color.a < 1f) &&
                                 (this.tutorial4Timer == 0f)))
                            {
                                fadeColor = this.tutorial5.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, Time.deltaTime);
                                this.tutorial5.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.jumpLeftButton.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.jumpRightButton.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > (175f / 255f)))
                        {
                            fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 175f / 255, (Time.deltaTime * 2f));
                            this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.tutorial4Counter > 4))
                        {
                            this.tutorialState++;
                        }

                        break;
                    case 5:
                        // Step 5 thins the overlay to 150/255 and ends when tutorial5Counter
                        // passes 3.
                        if ((this.tutorial6.activeInHierarchy != true))
                        {
                            this.tutorial6.SetActive(true);
                            this.tutorial6.transform.position =
                                new Vector3(GlobalsScript.iPositionX(300f), GlobalsScript.iPositionX(650f),
                                    this.tutorial6.transform.position.z);
                            this.tutorial6.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.greatDisplayedForThisStep = false;
                        }
                        else
                        {
                            if ((this.tutorial6.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial6.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial6.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > (150f / 255f)))
                        {
                            fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 150f / 255, (Time.deltaTime * 2f));
                            this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.tutorial5Counter > 3))
                        {
                            this.tutorialState++;
                        }

                        break;
                    case 6:
                        // Step 6 sets flickWarningDone, thins the overlay to 125/255 and ends when
                        // tutorial6Counter passes 4.
                        if ((this.tutorial7.activeInHierarchy != true))
                        {
                            this.tutorial7.SetActive(true);
                            this.tutorial7.transform.position =
                                new Vector3(GlobalsScript.iPositionX(650f), GlobalsScript.iPositionX(410f),
                                    this.tutorial7.transform.position.z);
                            this.tutorial7.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.greatDisplayedForThisStep = false;
                            this.flickWarningDone = true;
                        }
                        else
                        {
                            if ((this.tutorial7.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial7.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial7.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > (125f / 255f)))
                        {
                            fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 125f / 255, (Time.deltaTime * 2f));
                            this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.tutorial6Counter > 4))
                        {
                            this.tutorialState++;
                        }

                        break;
                    case 7:
                        // Step 7 shows two panels in turn: first tutorial8 with a 2-second
                        // tutorialBTWTimer, then tutorial9 once that timer is 0 and tutorial8 is
                        // fully opaque, with a new timer of 3.75 seconds.
                        if ((this.tutorial8.activeInHierarchy != true))
                        {
                            this.tutorial8.SetActive(true);
                            this.tutorial8.transform.position = new Vector3(GlobalsScript.iPositionX(410f),
                                GlobalsScript.iPositionX(670f), this.tutorial8.transform.position.z);
                            this.tutorial8.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.tutorialBTWTimer = 200f;
                        }
                        else
                        {
                            if ((this.tutorial8.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial8.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial8.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if (((this.tutorial9.activeInHierarchy != true) && (this.tutorialBTWTimer <= 0f)))
                        {
                            // MoveTowards lands exactly on 1, so this equality check succeeds once
                            // the fade has finished.
                            if ((this.tutorial8.GetComponent<SpriteRenderer>().color.a == 1f))
                            {
                                this.tutorial9.SetActive(true);
                                this.tutorial9.transform.position = new Vector3(GlobalsScript.iPositionX(550f),
                                    GlobalsScript.iPositionX(490f), this.tutorial9.transform.position.z);
                                this.tutorial9.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                                this.tutorialBTWTimer = 375f;
                            }
                            else
                            {
                                if ((this.tutorial9.GetComponent<SpriteRenderer>().color.a < 1f))
                                {
                                    fadeColor = this.tutorial9.GetComponent<SpriteRenderer>().color;
                                    fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f,
                                        (Time.deltaTime * 4f));
                                    this.tutorial9.GetComponent<SpriteRenderer>().color = fadeColor;
                                }
                            }
                        }
                        else
                        {
                            if ((this.tutorial9.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial9.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial9.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        // tutorialBTWTimer drains 100 per second and is clamped to exactly 0.
                        if ((this.tutorialBTWTimer > 0f))
                        {
                            this.tutorialBTWTimer -= (100f * Time.deltaTime);
                            if ((this.tutorialBTWTimer <= 0f))
                            {
                                this.tutorialBTWTimer = 0f;
                            }
                        }

                        // The step ends once the second timer has run out and tutorial9 is active
                        // and fully opaque.
                        if ((this.tutorialBTWTimer <= 0f))
                        {
                            if (((this.tutorial9.GetComponent<SpriteRenderer>().color.a == 1f) &&
                                 (this.tutorial9.activeInHierarchy == true)))
                            {
                                this.tutorialState++;
                            }
                        }

                        break;
                    case 8:
                        // Step 8 shows tutorial10 along with the monster icon and the meter, which
                        // fade in with it. tutorialTimer 500 ends the step after 5 seconds.
                        // chunkersTapWarningDone is set and the overlay thins to 100/255.
                        if ((this.tutorial10.activeInHierarchy != true))
                        {
                            this.tutorial10.SetActive(true);
                            this.tutorial10.transform.position = new Vector3(GlobalsScript.iPositionX(490f),
                                GlobalsScript.iPositionX(630f), this.tutorial10.transform.position.z);
                            this.tutorial10.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.monsterIcon.SetActive(true);
                            this.monsterIcon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.theMeter.SetActive(true);
                            this.theMeter.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            this.tutorialTimer = 500f;
                            this.chunkersTapWarningDone = true;
                        }
                        else
                        {
                            if ((this.tutorial10.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial10.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial10.GetComponent<SpriteRenderer>().color = fadeColor;
                                this.monsterIcon.GetComponent<SpriteRenderer>().color = fadeColor;
                                this.theMeter.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > (100f / 255f)))
                        {
                            fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 100f / 255, (Time.deltaTime * 2f));
                            this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        break;
                    case 9:
                        if ((this.tutorial11.activeInHierarchy != true))
                        {
                            this.tutorial11.SetActive(true);
                            this.tutorial11.transform.position =
                                new Vector3(GlobalsScript.iPositionX(480f), GlobalsScript.iPositionX(650f),
                                    this.tutorial11.transform.position.z);
                            this.tutorial11.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                        }
                        else
                        {
                            if ((this.tutorial11.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial11.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial11.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        // Step 9 ends when monsterDistance drops below 28.
                        if ((this.monsterDistance < 28f))
                        {
                            this.tutorialState++;
                        }

                        break;
                    case 10:
                        // Step 10 sets tutorial9Timer to 550. tutorial12 starts fading in once the
                        // timer falls below 400, after 1.5 seconds, and tutorial13 is switched on
                        // below 200, after 3.5 seconds. Nothing in this case advances
                        // tutorialState.
                        if ((this.tutorial12.activeInHierarchy != true))
                        {
                            this.tutorial12.SetActive(true);
                            this.tutorial12.transform.position =
                                new Vector3(GlobalsScript.iPositionX(300f), GlobalsScript.iPositionX(650f),
                                    this.tutorial12.transform.position.z);
                            this.tutorial12.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.tutorial9Timer = 550f;
                        }
                        else
                        {
                            if (((this.tutorial12.GetComponent<SpriteRenderer>().color.a < 1f) &&
                                 (this.tutorial9Timer < 400f)))
                            {
                                fadeColor = this.tutorial12.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial12.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if (((this.tutorial13.activeInHierarchy != true) && (this.tutorial9Timer < 200f)))
                        {
                            this.tutorial13.SetActive(true);
                            this.tutorial13.transform.position =
                                new Vector3(GlobalsScript.iPositionX(300f), GlobalsScript.iPositionX(550f),
                                    this.tutorial13.transform.position.z);
                            this.tutorial13.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                        }
                        else
                        {
                            if ((this.tutorial13.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial13.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial13.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        break;
                    case 11:
                        // Step 11 waits 1.5 seconds on tutorial11Timer before its panel fades in.
                        // The overlay thins to 75/255, and the step ends once beanCounter reaches
                        // 3.
                        if ((this.tutorial14.activeInHierarchy != true))
                        {
                            this.tutorial14.SetActive(true);
                            this.tutorial14.transform.position =
                                new Vector3(GlobalsScript.iPositionX(490f), GlobalsScript.iPositionX(600f),
                                    this.tutorial14.transform.position.z);
                            this.tutorial14.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.tutorial11Timer = 150f;
                        }
                        else
                        {
                            if (((this.tutorial14.GetComponent<SpriteRenderer>().color.a < 1f) &&
                                 (this.tutorial11Timer == 0f)))
                            {
                                fadeColor = this.tutorial14.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial14.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > (75f / 255f)))
                        {
                            fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 75f / 255, (Time.deltaTime * 2f));
                            this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.beanCounter == 3))
                        {
                            this.tutorialState++;
                        }

                        break;
                    case 12:
                        // Step 12 shows tutorial15 and, once only, the rpig tap warning 100 units
                        // above the rpig.
                        if ((this.tutorial15.activeInHierarchy != true))
                        {
                            this.tutorial15.SetActive(true);
                            this.tutorial15.transform.position =
                                new Vector3(GlobalsScript.iPositionX(490f), GlobalsScript.iPositionX(500f),
                                    this.tutorial14.transform.position.z);
                            this.tutorial15.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            if ((this.rpigTapWarningDone != true))
                            {
                                this.rpigTapWarning.SetActive(true);
                                this.rpigTapWarning.renderer.enabled = true;
                                this.rpigTapWarning.transform.position = new Vector3(this.rpig.transform.position.x,
                                    this.rpig.transform.position.y + 100f, this.rpigTapWarning.transform.position.z);
                                this.rpigTapWarning.GetComponent<SpriteRenderer>().color =
                                    new Color(1f, 1f, 1f, 1f);
                                this.rpigTapWarningDone = true;
                            }
                        }
                        else
                        {
                            if ((this.tutorial15.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial15.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial15.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        // The step ends when beanCounter goes back to 0, and the warning is hidden
                        // at that point.
                        if ((this.beanCounter == 0))
                        {
                            this.tutorialState++;
                            this.rpigTapWarning.SetActive(false);
                        }

                        // The warning follows the rpig on every frame of this step.
                        this.rpigTapWarning.transform.position = new Vector3(this.rpig.transform.position.x,
                            this.rpig.transform.position.y + 100f, this.rpigTapWarning.transform.position.z);
                        break;
                    case 13:
                        // Step 13 waits until letterbox1 is off before showing tutorial16 with an
                        // 8-second tutorialTimer.
                        if (((this.tutorial16.activeInHierarchy != true) && (this.letterbox1.activeInHierarchy != true)))
                        {
                            this.tutorial16.SetActive(true);
                            this.tutorial16.transform.position =
                                new Vector3(GlobalsScript.iPositionX(490f), GlobalsScript.iPositionX(590f),
                                    this.tutorial16.transform.position.z);
                            this.tutorial16.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.tutorialTimer = 800f;
                        }
                        else
                        {
                            if ((this.tutorial16.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial16.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial16.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        if ((this.speedModifier < 2.5f))
                        {
                            this.speedModifier += (100f * Time.deltaTime);
                            if ((this.speedModifier > 2.5f))
                            {
                                this.speedModifier = 2.5f;
                            }
                        }

                        // Every scenery layer fades in at 4 per second during step 13, so each
                        // reaches full alpha within a quarter second of the step starting.
                        if ((this.floorback_1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.floorback_1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.floorback_1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.floorback_2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.back1_1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.back1_1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.back1_1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.back1_2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.back2_1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.back2_1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.back2_1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.back2_2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.mountain1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.mountain1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.mountain1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.mountain2.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.mountain3.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.cloud1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.cloud1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.cloud1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.cloud2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.wisp1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.wisp1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.wisp1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.wisp2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.hill1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.hill1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.hill1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.hill2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.building1.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.building1.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.building1.GetComponent<SpriteRenderer>().color = fadeColor;
                            this.building2.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.rocketship.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.rocketship.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.rocketship.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        if ((this.moon.GetComponent<SpriteRenderer>().color.a < 1f))
                        {
                            fadeColor = this.moon.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                            this.moon.GetComponent<SpriteRenderer>().color = fadeColor;
                        }

                        break;
                    case 14:
                        // Step 14 shows tutorial17 with a 6-second tutorialTimer, after which
                        // tutorialState moves on.
                        if ((this.tutorial17.activeInHierarchy != true))
                        {
                            this.tutorial17.SetActive(true);
                            this.tutorial17.transform.position =
                                new Vector3(GlobalsScript.iPositionX(490f), GlobalsScript.iPositionX(580f),
                                    this.tutorial17.transform.position.z);
                            this.tutorial17.GetComponent<SpriteRenderer>().color =
                                new Color(1f, 1f, 1f, 0f);
                            this.tutorialTimer = 600f;
                        }
                        else
                        {
                            if ((this.tutorial17.GetComponent<SpriteRenderer>().color.a < 1f))
                            {
                                fadeColor = this.tutorial17.GetComponent<SpriteRenderer>().color;
                                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                                this.tutorial17.GetComponent<SpriteRenderer>().color = fadeColor;
                            }
                        }

                        break;
                }
            }
            else
            {
                // After the tutorial, the last panels and the overlay fade out. Once tutorial17 is
                // gone, the tutorial-off flag is saved as 1 to PlayerPrefs, so later runs skip the
                // tutorial.
                if (this.tutorial17.activeInHierarchy)
                {
                    if ((this.tutorial17.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial17.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial17.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial17.SetActive(false);
                        GlobalsScript.tutorialOn = false;
                        PlayerPrefs.SetInt("com.zallerex.lastaceofspace.tutorialoff", GlobalsScript.tutorialOn ? 0 : 1);
                    }
                }

                // tutorial16 and the overlay fade out in the same way, and an inactive panel is
                // skipped.
                if (this.tutorial16.activeInHierarchy)
                {
                    if ((this.tutorial16.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial16.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial16.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial16.SetActive(false);
                    }
                }

                if ((this.blackBehindScreen.activeInHierarchy == true))
                {
                    if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 2f));
                        this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.blackBehindScreen.SetActive(false);
                    }
                }

                // This second fade changes the overlay's alpha whether or not the overlay is
                // active.
                if ((this.blackBehindScreen.GetComponent<SpriteRenderer>().color.a > 0f))
                {
                    fadeColor = this.blackBehindScreen.GetComponent<SpriteRenderer>().color;
                    fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 2f));
                    this.blackBehindScreen.GetComponent<SpriteRenderer>().color = fadeColor;
                }

                // The first score digit and scoreM fade in at 4 per second.
                if ((this.scoreArray[0].GetComponent<SpriteRenderer>().color.a < 1f))
                {
                    fadeColor = this.scoreArray[0].GetComponent<SpriteRenderer>().color;
                    fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                    this.scoreArray[0].GetComponent<SpriteRenderer>().color = fadeColor;
                }

                if ((this.scoreM.GetComponent<SpriteRenderer>().color.a < 1f))
                {
                    fadeColor = this.scoreM.GetComponent<SpriteRenderer>().color;
                    fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 4f));
                    this.scoreM.GetComponent<SpriteRenderer>().color = fadeColor;
                }
            }

            // Fade-out pass: each panel whose step has been passed and that is still active fades
            // out at 4 per second and is switched off at alpha 0.
            if (this.tutorialState <= TUTORIAL_AWESOME_NOW)
            {
                if (((this.tutorialState > TUTORIAL_THIS_IS_ACE) && (this.tutorial1.activeInHierarchy == true)))
                {
                    Debug.Log("TUTORIAL FADE OUT");
                    if ((this.tutorial1.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial1.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial1.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        Debug.Log("TUTORIAL FALSE:");
                        this.tutorial1.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_ROCKETPIG) && (this.tutorial2.activeInHierarchy == true)))
                {
                    if ((this.tutorial2.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial2.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial2.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial2.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP) && (this.tutorial3.activeInHierarchy == true)))
                {
                    if ((this.tutorial3.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial3.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial3.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial3.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_HERE_COMES_FLUBBY) && (this.tutorial4.activeInHierarchy == true)))
                {
                    if ((this.tutorial4.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial4.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial4.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial4.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_THESE_ARE_COPTERPOPS) && (this.tutorial5.activeInHierarchy == true)))
                {
                    if ((this.tutorial5.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial5.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial5.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial5.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_HERE_IS_FLICKY) && (this.tutorial6.activeInHierarchy == true)))
                {
                    if ((this.tutorial6.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial6.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial6.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial6.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_MEET_CHUNKERS) && (this.tutorial7.activeInHierarchy == true)))
                {
                    if ((this.tutorial7.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial7.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial7.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial7.SetActive(false);
                    }
                }

                if (this.tutorialState > TUTORIAL_BTW)
                {
                    if ((this.tutorial8.activeInHierarchy == true))
                    {
                        if ((this.tutorial8.GetComponent<SpriteRenderer>().color.a > 0f))
                        {
                            fadeColor = this.tutorial8.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                            this.tutorial8.GetComponent<SpriteRenderer>().color = fadeColor;
                        }
                        else
                        {
                            this.tutorial8.SetActive(false);
                        }
                    }

                    if ((this.tutorial9.activeInHierarchy == true))
                    {
                        if ((this.tutorial9.GetComponent<SpriteRenderer>().color.a > 0f))
                        {
                            fadeColor = this.tutorial9.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                            this.tutorial9.GetComponent<SpriteRenderer>().color = fadeColor;
                        }
                        else
                        {
                            this.tutorial9.SetActive(false);
                        }
                    }
                }

                if (((this.tutorialState > TUTORIAL_MONSTROMETER) && (this.tutorial10.activeInHierarchy == true)))
                {
                    if ((this.tutorial10.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial10.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial10.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial10.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_THE_MORE_YOU_GET_HIT) && (this.tutorial11.activeInHierarchy == true)))
                {
                    if ((this.tutorial11.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial11.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial11.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial11.SetActive(false);
                    }
                }

                if (this.tutorialState > TUTORIAL_WHEN_YOU_SEE_THESE_SHOES)
                {
                    if ((this.tutorial12.activeInHierarchy == true))
                    {
                        if ((this.tutorial12.GetComponent<SpriteRenderer>().color.a > 0f))
                        {
                            fadeColor = this.tutorial12.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                            this.tutorial12.GetComponent<SpriteRenderer>().color = fadeColor;
                        }
                        else
                        {
                            this.tutorial12.SetActive(false);
                        }
                    }

                    if ((this.tutorial13.activeInHierarchy == true))
                    {
                        if ((this.tutorial13.GetComponent<SpriteRenderer>().color.a > 0f))
                        {
                            fadeColor = this.tutorial13.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                            this.tutorial13.GetComponent<SpriteRenderer>().color = fadeColor;
                        }
                        else
                        {
                            this.tutorial13.SetActive(false);
                        }
                    }
                }

                if (((this.tutorialState > TUTORIAL_THESE_ARE_SPACE_BEANS) && (this.tutorial14.activeInHierarchy == true)))
                {
                    if ((this.tutorial14.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial14.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial14.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial14.SetActive(false);
                    }
                }

                if (((this.tutorialState > TUTORIAL_THATS_ALL_HE_CAN_TAKE) && (this.tutorial15.activeInHierarchy == true)))
                {
                    if ((this.tutorial15.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.tutorial15.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                        this.tutorial15.GetComponent<SpriteRenderer>().color = fadeColor;
                    }
                    else
                    {
                        this.tutorial15.SetActive(false);
                    }
                }

                if (this.tutorialState > TUTORIAL_NOT_ONLY_DID_THAT)
                {
                    if ((this.tutorial16.activeInHierarchy == true))
                    {
                        if ((this.tutorial16.GetComponent<SpriteRenderer>().color.a > 0f))
                        {
                            fadeColor = this.tutorial16.GetComponent<SpriteRenderer>().color;
                            fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 4f));
                            this.tutorial16.GetComponent<SpriteRenderer>().color = fadeColor;
                        }
                        else
                        {
                            this.tutorial16.SetActive(false);
                        }
                    }

                    // After the last step, tutorialWord is hidden at once rather than faded.
                    if ((this.tutorialWord.activeInHierarchy == true))
                    {
                        this.tutorialWord.SetActive(false);
                    }
                }
            }

            // tutorialTimer drains 100 per second and advances the state once when it crosses 0.
            // It is left negative, so the > 0 check stops it from advancing again until a step
            // sets a new value.
            if ((this.tutorialTimer > 0f))
            {
                this.tutorialTimer -= (100f * Time.deltaTime);
                if ((this.tutorialTimer <= 0f))
                {
                    this.tutorialState++;
                }
            }

            // These step timers are clamped to exactly 0 because the steps test them with == 0f.
            if ((this.tutorial4Timer > 0f))
            {
                this.tutorial4Timer -= (100f * Time.deltaTime);
                if ((this.tutorial4Timer <= 0f))
                {
                    this.tutorial4Timer = 0f;
                }
            }

            if ((this.tutorial9Timer > 0f))
            {
                this.tutorial9Timer -= (100f * Time.deltaTime);
                if ((this.tutorial9Timer <= 0f))
                {
                    this.tutorial9Timer = 0f;
                }
            }

            if ((this.tutorial11Timer > 0f))
            {
                this.tutorial11Timer -= (100f * Time.deltaTime);
                if ((this.tutorial11Timer <= 0f))
                {
                    this.tutorial11Timer = 0f;
                }
            }

            // Monster distance. While the rocket pig effect is off and the cat has hit a wall or
            // is in module 5, distance falls only in module 5. It drops by 4.25 + 2.45 ×
            // module5Incrementer per second, for example 9.15 per second when the incrementer is
            // 2.
            if ((this.rocketPigActivatedCounter < 0))
            {
                if ((this.hitWall || (this.currentModule == 5)))
                {
                    if ((this.quickShootCounter == 0f))
                    {
                        if (((this.monsterDistance > 0f) && (this.currentModule == 5)))
                        {
                            this.monsterDistance -= ((4.25f + (this.module5Incrementer * 2.45f)) * Time.deltaTime);
                            // During the shoes tutorial step the distance is held at 10 or more.
                            if (((this.tutorialState == TUTORIAL_WHEN_YOU_SEE_THESE_SHOES) &&
                                 (this.monsterDistance < 10f)))
                            {
                                this.monsterDistance = 10f;
                            }
                        }
                    }
                }
                else
                {
                    // On open ground: if readyForModule5 is false, distance grows 50 per second.
                    // If it is true, distance falls 60 per second only while changeSpeedModifier
                    // is negative, the tutorial is past the meter step and distance is at least
                    // 28, so this path stops near 28.
                    if ((this.quickShootCounter == 0f))
                    {
                        if (this.readyForModule5)
                        {
                            if ((((this.changeSpeedModifier < 0f) && this.readyForModule5) && (this.tutorialState > TUTORIAL_MONSTROMETER)))
                            {
                                if ((this.monsterDistance >= 28f))
                                {
                                    this.monsterDistance -= ((30f * Time.deltaTime) * 2f);
                                }
                            }
                        }
                        else
                        {
                            this.monsterDistance += ((25f * Time.deltaTime) * 2f);
                        }
                    }
                }
            }
            else
            {
                // While the rocket pig effect is on, distance grows 100 per second.
                this.monsterDistance += ((50f * Time.deltaTime) * 2f);
            }

            if ((this.monsterDistance > 100f))
            {
                this.monsterDistance = 100f;
            }

            // The icon's x maps distance 100 to -150 and distance 0 to 130.
            this.monsterIcon.transform.position =
                new Vector3(-150f + ((100f - this.monsterDistance) * 2.8f), this.monsterIcon.transform.position.y,
                    this.monsterIcon.transform.position.z);
            // Below 35 the monster appears, first at local x -880 with the gurgle sound, then at
            // -1055 + (100 − distance) × 6.6. That is -626 at distance 35 and -395 at 0. At 0 or
            // below, AceDied runs once.
            if (((this.monsterDistance < 35f) && (this.tutorialState > TUTORIAL_THIS_IS_ACE)))
            {
                if ((this.monster.activeInHierarchy != true))
                {
                    this.monster.SetActive(true);
                    this.monster.transform.localPosition =
                        new Vector3(-880f, -5f, this.monster.transform.localPosition.z);
                    if ((GlobalsScript.SFXOff != true))
                    {
                        GlobalsScript.monsterGurgle_AudioSource.Play();
                    }
                }
                else
                {
                    this.monster.transform.localPosition = new Vector3(
                        -1055f + (((100f - this.monsterDistance) * 3.3f) * 2f), -5f,
                        this.monster.transform.localPosition.z);
                }

                if (((this.monsterDistance <= 0f) && (GlobalsScript.isDead != true)))
                {
                    this.AceDied();
                }
            }
            else
            {
                // At 35 or above, the monster is hidden and the gurgle stopped.
                if (this.monster.activeInHierarchy == true)
                {
                    this.monster.SetActive(false);
                }

                if (GlobalsScript.monsterGurgle_AudioSource.isPlaying)
                {
                    GlobalsScript.monsterGurgle_AudioSource.Stop();
                }
            }

            // One queued pop sound plays each time popCounter reaches 0; it is then reset to 6 and
            // drained at 25 per second, so pops are 0.24 seconds apart. Three hits sound at 0,
            // 0.24 and 0.48 seconds. popCount drops even with SFX off, so the queue still empties.
            if ((this.popCount > 0))
            {
                if ((this.popCounter <= 0f))
                {
                    this.popCount--;
                    if ((GlobalsScript.SFXOff != true))
                    {
                        // Random.Range with ints excludes 4, so rnd picks one of the four pop
                        // sounds.
                        rnd = UnityEngine.Random.Range(0, 4);
                        if ((rnd == 0))
                        {
                            GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop1Sound);
                        }
                        else if ((rnd == 1))
                        {
                            GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop2Sound);
                        }

                        if ((rnd == 2))
                        {
                            GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop3Sound);
                        }

                        if ((rnd == 3))
                        {
                            GlobalsScript.audio.PlayOneShot(GlobalsScript.Copterpop4Sound);
                        }
                    }

                    this.popCounter = 6f;
                }
                else
                {
                    this.popCounter -= (25f * Time.deltaTime);
                }
            }

            // Once distance goes above 99, readyForModule5 is set. module5Incrementer rises unless
            // the rocket pig effect is on, which speeds up the distance drop in each later module
            // 5.
            if (((this.monsterDistance > 99f) && (this.readyForModule5 != true)))
            {
                this.readyForModule5 = true;
                if ((this.rocketPigActivatedCounter < 0))
                {
                    this.module5Incrementer++;
                }
            }

            // Below 35 the action layer swings back and forth. cameraShakeLeft flips direction
            // when rotation.x passes +0.25 or -0.25.
            if ((this.monsterDistance < 35f))
            {
                if ((this.cameraShakeLeft != true))
                {
                    if (this.actionLayer.transform.rotation.x < 0.25f)
                    {
                        this.actionLayer.transform.localEulerAngles = new Vector3(
                            this.actionLayer.transform.localEulerAngles.x,
                            this.actionLayer.transform.localEulerAngles.y,
                            (this.actionLayer.transform.localEulerAngles.z + 20f +
                             ((35f - this.monsterDistance) / 3f)) * Time.deltaTime);
                    }
                    else
                    {
                        this.cameraShakeLeft = true;
                    }
                }
                else
                {
                    if (this.actionLayer.transform.rotation.x > -0.25f)
                    {
                        this.actionLayer.transform.localEulerAngles = new Vector3(
                            this.actionLayer.transform.localEulerAngles.x,
                            this.actionLayer.transform.localEulerAngles.y,
                            (this.actionLayer.transform.localEulerAngles.z - 20f +
                             ((35f - this.monsterDistance) / 3f)) * Time.deltaTime);
                    }
                    else
                    {
                        this.cameraShakeLeft = false;
                    }
                }
            }

            // Hill tilt, outside quick-shoot and module 5. Rotations are compared through
            // quaternion z, which rises with the angle for pure z rotations in this range, so <
            // and > put the angles in order. hillStatus 1 tilts toward 6 degrees at 1 degree per
            // second and zooms the background to 1.07 at 0.02 per second, 3.5 seconds from 1.
            if (((this.quickShootCounter == 0f) && this.currentModule != 5))
            {
                if ((this.hillStatus == 1))
                {
                    if ((this.actionLayer.transform.rotation.z < Quaternion.Euler(0, 0, 6).z))
                    {
                        this.actionLayer.transform.Rotate(0, 0, 1f * Time.deltaTime);
                        if ((this.actionLayer.transform.rotation.z > Quaternion.Euler(0, 0, 6).z))
                        {
                            this.actionLayer.transform.rotation = Quaternion.Euler(0, 0, 6);
                        }
                    }

                    if ((this.bgLayer.transform.localScale.x < 1.07f))
                    {
                        this.bgLayer.transform.localScale = new Vector3(
                            this.bgLayer.transform.localScale.x + (0.02f * Time.deltaTime),
                            this.bgLayer.transform.localScale.y + (0.02f * Time.deltaTime), 1);
                        this.actionLayer.transform.localScale = new Vector3(
                            this.bgLayer.transform.localScale.x, this.bgLayer.transform.localScale.y,
                            this.actionLayer.transform.localScale.z);
                    }
                }
                else if ((this.hillStatus == 2))
                {
                    // hillStatus 2 does the same toward -6 degrees.
                    if ((this.actionLayer.transform.rotation.z > Quaternion.Euler(0, 0, -6).z))
                    {
                        this.actionLayer.transform.Rotate(0, 0, -1f * Time.deltaTime);
                        if ((this.actionLayer.transform.rotation.z < Quaternion.Euler(0, 0, -6).z))
                        {
                            this.actionLayer.transform.rotation = Quaternion.Euler(0, 0, -6);
                        }
                    }

                    if ((this.bgLayer.transform.localScale.x < 1.07f))
                    {
                        this.bgLayer.transform.localScale = new Vector3(
                            this.bgLayer.transform.localScale.x + (0.02f * Time.deltaTime),
                            this.bgLayer.transform.localScale.y + (0.02f * Time.deltaTime), 1);
                        this.actionLayer.transform.localScale = new Vector3(
                            this.bgLayer.transform.localScale.x, this.bgLayer.transform.localScale.y,
                            this.actionLayer.transform.localScale.z);
                    }
                }
                else if ((this.hillStatus == 0))
                {
                    // hillStatus 0 turns the layer back to 0 degrees at 1 degree per second. It
                    // also recentres the layer's position at 10.1 units per second on each axis,
                    // snapping onto 0.
                    if ((this.actionLayer.transform.rotation.z < Quaternion.Euler(0, 0, 0).z))
                    {
                        this.actionLayer.transform.Rotate(0, 0, 1f * Time.deltaTime);
                        if ((this.actionLayer.transform.rotation.z > Quaternion.Euler(0, 0, 0).z))
                        {
                            this.actionLayer.transform.rotation = Quaternion.Euler(0, 0, 0);
                        }
                    }
                    else
                    {
                        if ((this.actionLayer.transform.rotation.z > Quaternion.Euler(0, 0, 0).z))
                        {
                            this.actionLayer.transform.Rotate(0, 0, -1f * Time.deltaTime);
                            if ((this.actionLayer.transform.rotation.z < Quaternion.Euler(0, 0, 0).z))
                            {
                                this.actionLayer.transform.rotation = Quaternion.Euler(0, 0, 0);
                            }
                        }
                    }

                    if ((this.actionLayer.transform.position.y < 0))
                    {
                        this.actionLayer.transform.position = new Vector3(this.actionLayer.transform.position.x,
                            this.actionLayer.transform.position.y + (10.1f * Time.deltaTime),
                            this.actionLayer.transform.position.z);
                        if ((this.actionLayer.transform.position.y > 0))
                        {
                            this.actionLayer.transform.position = new Vector3(this.actionLayer.transform.position.x, 0,
                                this.actionLayer.transform.position.z);
                        }
                    }

                    if ((this.actionLayer.transform.position.y > 0))
                    {
                        this.actionLayer.transform.position = new Vector3(this.actionLayer.transform.position.x,
                            this.actionLayer.transform.position.y - (10.1f * Time.deltaTime),
                            this.actionLayer.transform.position.z);
                        if ((this.actionLayer.transform.position.y < 0))
                        {
                            this.actionLayer.transform.position = new Vector3(this.actionLayer.transform.position.x, 0,
                                this.actionLayer.transform.position.z);
                        }
                    }

                    if ((this.actionLayer.transform.position.x < 0))
                    {
                        this.actionLayer.transform.position = new Vector3(
                            this.actionLayer.transform.position.x + (10.1f * Time.deltaTime),
                            this.actionLayer.transform.position.y, this.actionLayer.transform.position.z);
                        if ((this.actionLayer.transform.position.x > 0))
                        {
                            this.actionLayer.transform.position = new Vector3(0, this.actionLayer.transform.position.y,
                                this.actionLayer.transform.position.z);
                        }
                    }

                    if ((this.actionLayer.transform.position.x > 0))
                    {
                        this.actionLayer.transform.position = new Vector3(
                            this.actionLayer.transform.position.x - (10.1f * Time.deltaTime),
                            this.actionLayer.transform.position.y, this.actionLayer.transform.position.z);
                        if ((this.actionLayer.transform.position.x < 0))
                        {
                            this.actionLayer.transform.position = new Vector3(0, this.actionLayer.transform.position.y,
                                this.actionLayer.transform.position.z);
                        }
                    }

                    // On flat ground outside module 5, with the rocket pig counter at -1, the zoom
                    // returns to 1 at 0.01 per second; from 1.07 that takes 7 seconds.
                    if (((this.currentModule != 5) && (this.rocketPigActivatedCounter == -1)))
                    {
                        if ((this.bgLayer.transform.localScale.x < 1))
                        {
                            this.bgLayer.transform.localScale = new Vector3(
                                this.bgLayer.transform.localScale.x + (0.01f * Time.deltaTime),
                                this.bgLayer.transform.localScale.y + (0.01f * Time.deltaTime), 1);
                            if ((this.bgLayer.transform.localScale.x > 1))
                            {
                                this.bgLayer.transform.localScale = new Vector3(1, 1, 1);
                            }

                            this.actionLayer.transform.localScale = new Vector3(
                                this.bgLayer.transform.localScale.x, this.bgLayer.transform.localScale.y,
                                this.actionLayer.transform.localScale.z);
                        }
                        else
                        {
                            if ((this.bgLayer.transform.localScale.x > 1))
                            {
                                this.bgLayer.transform.localScale = new Vector3(
                                    this.bgLayer.transform.localScale.x - (0.01f * Time.deltaTime),
                                    this.bgLayer.transform.localScale.y - (0.01f * Time.deltaTime), 1);
                                if ((this.bgLayer.transform.localScale.x < 1))
                                {
                                    this.bgLayer.transform.localScale = new Vector3(1, 1, 1);
                                }

                                this.actionLayer.transform.localScale = new Vector3(
                                    this.bgLayer.transform.localScale.x, this.bgLayer.transform.localScale.y,
                                    this.actionLayer.transform.localScale.z);
                            }
                        }
                    }
                }
            }

            // After a module 5 exit, the zoom drops at 2.5 per second back to 1, which takes 0.12
            // seconds from 1.3. The flag clears once the snap makes the scale exactly 1.
            if (this.scaleNotResetAfterModule5)
            {
                this.bgLayer.transform.localScale = new Vector3(
                    this.bgLayer.transform.localScale.x - (2.5f * Time.deltaTime),
                    this.bgLayer.transform.localScale.y - (2.5f * Time.deltaTime), 1);
                if ((this.bgLayer.transform.localScale.x < 1))
                {
                    this.bgLayer.transform.localScale = new Vector3(1, 1, 1);
                }

                if ((this.bgLayer.transform.localScale.x == 1))
                {
                    this.scaleNotResetAfterModule5 = false;
                }

                this.actionLayer.transform.localScale = new Vector3(this.bgLayer.transform.localScale.x,
                    this.bgLayer.transform.localScale.y, this.actionLayer.transform.localScale.z);
            }

            // While the rocket pig counter is 0 or below, the letterboxes slide away at 220 per
            // second, letterbox1 down to -480 and letterbox2 up to 480, and are then switched off.
            // The two-argument Vector3 gives them z 0.
            if ((this.rocketPigActivatedCounter <= 0))
            {
                if ((this.letterbox1.activeInHierarchy == true))
                {
                    if ((this.letterbox1.transform.position.y > -480f))
                    {
                        this.letterbox1.transform.position = new Vector3(0,
                            (this.letterbox1.transform.position.y - (220f * Time.deltaTime)));
                    }
                    else
                    {
                        this.letterbox1.SetActive(false);
                    }
                }

                if ((this.letterbox2.activeInHierarchy == true))
                {
                    if ((this.letterbox2.transform.position.y < 480f))
                    {
                        this.letterbox2.transform.position = new Vector3(0,
                            (this.letterbox2.transform.position.y + (220f * Time.deltaTime)));
                    }
                    else
                    {
                        this.letterbox2.SetActive(false);
                    }
                }

                // When the counter is exactly 0, the zoom falls at 2.5 per second to 1 on flat
                // ground or to 1.07 on a hill, and changeSpeedModifier is zeroed while it falls.
                if ((this.rocketPigActivatedCounter == 0))
                {
                    if ((this.hillStatus == 0))
                    {
                        if ((this.bgLayer.transform.localScale.x > 1))
                        {
                            this.bgLayer.transform.localScale = new Vector3(
                                this.bgLayer.transform.localScale.x - (2.5f * Time.deltaTime),
                                this.bgLayer.transform.localScale.y - (2.5f * Time.deltaTime), 1);
                            if ((this.bgLayer.transform.localScale.x < 1))
                            {
                                this.bgLayer.transform.localScale = new Vector3(1, 1, 1);
                            }

                            this.actionLayer.transform.localScale = new Vector3(
                                this.bgLayer.transform.localScale.x, this.bgLayer.transform.localScale.y,
                                this.actionLayer.transform.localScale.z);
                            this.changeSpeedModifier = 0f;
                        }
                    }
                    else if ((this.hillStatus == 1) || (this.hillStatus == 2))
                    {
                        if ((this.bgLayer.transform.localScale.x > 1.07f))
                        {
                            this.bgLayer.transform.localScale = new Vector3(
                                this.bgLayer.transform.localScale.x - (2.5f * Time.deltaTime),
                                this.bgLayer.transform.localScale.y - (2.5f * Time.deltaTime), 1);
                            if ((this.bgLayer.transform.localScale.x < 1.07f))
                            {
                                this.bgLayer.transform.localScale = new Vector3(1.07f, 1.07f, 1);
                            }

                            this.changeSpeedModifier = 0f;
                        }
                    }
                }

                // While module 5 is next and the shoe Animator is not yet on, the shoe and its tap
                // hint swap between left and right every 0.1 seconds (5 drained at 50 per second).
                // The tap icon's x, -1.5 or 1.5, tells which side is showing.
                if ((this.nextModule == 5))
                {
                    if ((this.shoeIcon.GetComponent<Animator>().enabled != true))
                    {
                        if ((this.shoeTapFlashTimer > 0f))
                        {
                            this.shoeTapFlashTimer -= (50f * Time.deltaTime);
                            if ((this.shoeTapFlashTimer <= 0f))
                            {
                                if ((this.shoeTapIcon.transform.localPosition.x == -1.5f))
                                {
                                    this.shoeIcon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.shoesR_Sprite;
                                    this.shoeTapIcon.GetComponent<SpriteRenderer>().sprite =
                                        GlobalsScript.shoeTapR_Sprite;
                                    this.shoeTapIcon.transform.localPosition = new Vector3(1.5f, 1.35f,
                                        this.shoeTapIcon.transform.localPosition.z);
                                }
                                else
                                {
                                    this.shoeIcon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.shoesL_Sprite;
                                    this.shoeTapIcon.GetComponent<SpriteRenderer>().sprite =
                                        GlobalsScript.shoeTapL_Sprite;
                                    this.shoeTapIcon.transform.localPosition = new Vector3(-1.5f, 1.35f,
                                        this.shoeTapIcon.transform.localPosition.z);
                                }

                                this.shoeTapFlashTimer = 5f;
                            }
                        }
                    }
                }

                // In module 5 the zoom grows to 1.3 at 2.5 per second, 0.12 seconds from 1. On the
                // frame it is clamped to exactly 1.3, the shoe animation starts and the cat's
                // Animator is switched off. The run is then driven frame by frame from
                // currentModule5Frame 0 through UpdateModule5Run, and the tap-hint timer restarts.
                if ((this.currentModule == 5))
                {
                    if ((this.bgLayer.transform.localScale.x < 1.3f))
                    {
                        this.bgLayer.transform.localScale = new Vector3(
                            this.bgLayer.transform.localScale.x + (2.5f * Time.deltaTime),
                            this.bgLayer.transform.localScale.y + (2.5f * Time.deltaTime), 1);
                        if ((this.bgLayer.transform.localScale.x >= 1.3f))
                        {
                            this.bgLayer.transform.localScale = new Vector3(1.3f, 1.3f, 1);
                            this.shoeTapIcon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.shoeTapL_Sprite;
                            this.shoeTapIcon.transform.localPosition = new Vector3(-1.5f, 1.35f,
                                this.shoeTapIcon.transform.localPosition.z);
                            this.shoeIcon.GetComponent<Animator>().enabled = true;
                            this.shoeIcon.GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.shoeL_anim;
                            this.shoeTapFlashTimer = 5f;
                            this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
                            this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                GlobalsScript.aceRun1_Sprite;
                            this.currentModule5Frame = 0;
                            this.currentCatAnimation = "catModule5";
                            this.UpdateModule5Run();
                        }
                    }

                    // Once the zoom is exactly 1.3, the tap hint blinks by toggling its alpha
                    // every 0.1 seconds.
                    if (((this.bgLayer.transform.localScale.x == 1.3f) && (this.shoeTapFlashTimer > 0f)))
                    {
                        this.shoeTapFlashTimer -= (50f * Time.deltaTime);
                        if ((this.shoeTapFlashTimer <= 0f))
                        {
                            if ((this.shoeTapIcon.GetComponent<SpriteRenderer>().color.a != 0f))
                            {
                                this.shoeTapIcon.GetComponent<SpriteRenderer>().color =
                                    new Color(1f, 1f, 1f, 0f);
                            }
                            else
                            {
                                this.shoeTapIcon.GetComponent<SpriteRenderer>().color =
                                    new Color(1f, 1f, 1f, 1f);
                            }

                            this.shoeTapFlashTimer = 5f;
                        }
                    }

                    // The background slides right at 1200 per second to x 144, and the action
                    // layer copies its position and scale every frame.
                    if ((this.bgLayer.transform.position.x < (-143f + 287f)))
                    {
                        this.bgLayer.transform.position = new Vector3(
                            this.bgLayer.transform.position.x + ((600f * Time.deltaTime) * 2f),
                            this.bgLayer.transform.position.y, this.bgLayer.transform.position.z);
                        if ((this.bgLayer.transform.position.x > (-143f + 287f)))
                        {
                            this.bgLayer.transform.position =
                                new Vector3((-143f + 287f), this.bgLayer.transform.position.y,
                                    this.bgLayer.transform.position.z);
                        }
                    }

                    this.actionLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                        this.bgLayer.transform.position.y, this.actionLayer.transform.position.z);
                    this.actionLayer.transform.localScale = this.bgLayer.transform.localScale;
                }
                else
                {
                    // Outside module 5 on flat ground, the background slides back to x 0 at 1200
                    // per second, except on iPad.
                    if ((this.hillStatus == 0))
                    {
                        if ((this.bgLayer.transform.position.x > 0f))
                        {
                            if ((!GlobalsScript.isIPad))
                            {
                                this.bgLayer.transform.position = new Vector3(
                                    this.bgLayer.transform.position.x - ((600f * Time.deltaTime) * 2f),
                                    this.bgLayer.transform.position.y, this.bgLayer.transform.position.z);
                                if ((this.bgLayer.transform.position.x < 0f))
                                {
                                    this.bgLayer.transform.position = new Vector3(0,
                                        this.bgLayer.transform.position.y,
                                        this.bgLayer.transform.position.z);
                                }

                                this.actionLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                                    this.bgLayer.transform.position.y, this.actionLayer.transform.position.z);
                            }
                        }
                    }

                    // When neither the current nor the next module is 5, the shoes fade out. At
                    // 275 per second the alpha drops below 25/255 within one frame at normal frame
                    // rates, so they vanish almost at once.
                    if (((this.shoeIcon.activeInHierarchy == true) && this.currentModule != 5 && this.nextModule != 5))
                    {
                        if ((this.shoeIcon.GetComponent<SpriteRenderer>().color.a > (25f / 255)))
                        {
                            this.shoeIcon.GetComponent<SpriteRenderer>().color = new Color(
                                1f, 1f, 1f,
                                this.shoeIcon.GetComponent<SpriteRenderer>().color.a -
                                ((275f * Time.deltaTime)));
                            this.shoeTapIcon.GetComponent<SpriteRenderer>().color = new Color(
                                1f, 1f, 1f,
                                this.shoeTapIcon.GetComponent<SpriteRenderer>().color.a -
                                ((275f * Time.deltaTime)));
                            if ((this.shoeIcon.GetComponent<SpriteRenderer>().color.a <= (25f / 255)))
                            {
                                this.shoeIcon.GetComponent<SpriteRenderer>().color =
                                    new Color(1f, 1f, 1f, 0f);
                                this.shoeTapIcon.GetComponent<SpriteRenderer>().color =
                                    new Color(1f, 1f, 1f, 0f);
                            }

                            // The first such frame shows the Great banner unless one is already
                            // up. It also starts the scale reset and puts the cat back on its run
                            // animation.
                            if ((this.great.activeInHierarchy != true))
                            {
                                DisplayGreat();
                                this.scaleNotResetAfterModule5 = true;
                                this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = true;
                                this.currentCatAnimation = "catRunningAction";
                            }
                        }
                        else
                        {
                            this.shoeIcon.SetActive(false);
                            if (this.shoeTapIcon.activeInHierarchy)
                            {
                                this.shoeTapIcon.SetActive(false);
                            }
                        }

                        // Once the shoes are fading out here, the shoes tutorial step ends.
                        if (this.tutorialState == TUTORIAL_WHEN_YOU_SEE_THESE_SHOES)
                        {
                            this.tutorialState++;
                        }
                    }
                }
            }
            else
            {
                // While the rocket pig counter is above 0, the shoes fade at 700 per second and
                // are then switched off.
                if (((this.rocketPigActivatedCounter > 0) && (this.shoeIcon.activeInHierarchy == true)))
                {
                    if ((this.shoeIcon.GetComponent<SpriteRenderer>().color.a > (25f / 255)))
                    {
                        this.shoeIcon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,
                            this.shoeIcon.GetComponent<SpriteRenderer>().color.a -
                            ((700f * Time.deltaTime)));
                        if ((this.shoeIcon.GetComponent<SpriteRenderer>().color.a <= (25f / 255)))
                        {
                            this.shoeIcon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                        }
                    }
                    else
                    {
                        this.shoeIcon.SetActive(false);
                        if (this.shoeTapIcon.activeInHierarchy)
                        {
                            this.shoeTapIcon.SetActive(false);
                        }
                    }
                }

                // The zoom grows to 1.3 at 3 per second, 0.1 seconds from 1, and the background
                // slides back to x 0 at 1000 per second.
                if ((this.bgLayer.transform.localScale.x < 1.3f))
                {
                    this.bgLayer.transform.localScale = new Vector3(
                        this.bgLayer.transform.localScale.x + (3f * Time.deltaTime),
                        this.bgLayer.transform.localScale.y + (3f * Time.deltaTime), 1);
                    if ((this.bgLayer.transform.localScale.x > 1.3f))
                    {
                        this.bgLayer.transform.localScale = new Vector3(1.3f, 1.3f, 1);
                    }

                    this.actionLayer.transform.localScale = new Vector3(this.bgLayer.transform.localScale.x,
                        this.bgLayer.transform.localScale.y, this.actionLayer.transform.localScale.z);
                }

                if ((this.bgLayer.transform.position.x > 0f))
                {
                    this.bgLayer.transform.position = new Vector3(
                        this.bgLayer.transform.position.x - ((500f * Time.deltaTime) * 2f),
                        this.bgLayer.transform.position.y, this.bgLayer.transform.position.z);
                    if ((this.bgLayer.transform.position.x < 0f))
                    {
                        this.bgLayer.transform.position = new Vector3(0, this.bgLayer.transform.position.y,
                            this.bgLayer.transform.position.z);
                    }

                    this.actionLayer.transform.localScale = new Vector3(this.bgLayer.transform.localScale.x,
                        this.bgLayer.transform.localScale.y, this.actionLayer.transform.localScale.z);
                }

                // On a hill the background is brought to y 26. On iPad it rises at 600 per second;
                // elsewhere it is only clamped down from above.
                if ((this.hillStatus == 1))
                {
                    if ((GlobalsScript.isIPad))
                    {
                        if ((this.bgLayer.transform.position.y < 26f))
                        {
                            this.bgLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                                this.bgLayer.transform.position.y + ((300f * Time.deltaTime) * 2f),
                                this.bgLayer.transform.position.z);
                            this.actionLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                                this.bgLayer.transform.position.y, this.actionLayer.transform.position.z);
                        }
                        else
                        {
                            if ((this.bgLayer.transform.position.y > 26f))
                            {
                                this.bgLayer.transform.position = new Vector3(this.bgLayer.transform.position.x, 26f,
                                    this.bgLayer.transform.position.z);
                                this.actionLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                                    this.bgLayer.transform.position.y, this.actionLayer.transform.position.z);
                            }
                        }
                    }
                    else
                    {
                        if ((this.bgLayer.transform.position.y > 26f))
                        {
                            this.bgLayer.transform.position = new Vector3(this.bgLayer.transform.position.x, 26f,
                                this.bgLayer.transform.position.z);
                            this.actionLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                                this.bgLayer.transform.position.y, this.actionLayer.transform.position.z);
                        }
                    }
                }
                else if ((this.hillStatus == 2))
                {
                    if ((this.bgLayer.transform.position.y > 26f))
                    {
                        this.bgLayer.transform.position = new Vector3(this.bgLayer.transform.position.x, 26f,
                            this.bgLayer.transform.position.z);
                        this.actionLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                            this.bgLayer.transform.position.y, this.actionLayer.transform.position.z);
                    }
                }

                // The letterboxes close in at 220 per second to y -320 and 320 and are snapped
                // there.
                if ((this.letterbox1.activeInHierarchy == true))
                {
                    if ((this.letterbox1.transform.position.y < -320f))
                    {
                        this.letterbox1.transform.position = new Vector3(0,
                            (this.letterbox1.transform.position.y + (220f * Time.deltaTime)),
                            this.letterbox1.transform.position.z);
                    }
                    else
                    {
                        if ((this.letterbox1.transform.position.y > -320f))
                        {
                            this.letterbox1.transform.position = new Vector3(0, -320f,
                                this.letterbox1.transform.position.z);
                        }
                    }
                }

                if ((this.letterbox2.activeInHierarchy == true))
                {
                    if ((this.letterbox2.transform.position.y > 320f))
                    {
                        this.letterbox2.transform.position = new Vector3(0,
                            (this.letterbox2.transform.position.y - (220f * Time.deltaTime)),
                            this.letterbox2.transform.position.z);
                    }
                    else
                    {
                        if ((this.letterbox2.transform.position.y < 320f))
                        {
                            this.letterbox2.transform.position = new Vector3(0, 320f,
                                this.letterbox2.transform.position.z);
                        }
                    }
                }
            }

            // Great banner animation: states 0 and 1 grow the scale by 600 per second while
            // wobbling at 500 degrees per second between -7 and 7 degrees. States 2 and 3 shrink
            // it the same way, and state 4 settles at scale 100 with no rotation. Growth hands
            // over to state 2 above 125, and shrinking hands over to state 4 below 100.
            if ((this.great.activeInHierarchy == true))
            {
                if ((this.greatState == 0))
                {
                    if ((this.great.transform.localScale.x > 125f))
                    {
                        this.greatState = 2;
                    }
                    else
                    {
                        this.great.transform.localScale = new Vector3(
                            this.great.transform.localScale.x + 6f * Time.deltaTime * 100f,
                            this.great.transform.localScale.y + 6f * Time.deltaTime * 100, this.great.transform.localScale.z);
                        this.great.transform.Rotate(0, 0, (-500f) * Time.deltaTime);
                        if ((this.great.transform.rotation.z < Quaternion.Euler(0, 0, -7f).z))
                        {
                            this.greatState = 1;
                        }
                    }
                }
                else if ((this.greatState == 1))
                {
                    if ((this.great.transform.localScale.x > 125f))
                    {
                        this.greatState = 2;
                    }
                    else
                    {
                        this.great.transform.localScale = new Vector3(
                            this.great.transform.localScale.x + 6f * Time.deltaTime * 100f,
                            this.great.transform.localScale.y + 6f * Time.deltaTime * 100, this.great.transform.localScale.z);
                        this.great.transform.Rotate(0, 0, (500f) * Time.deltaTime);
                        if ((this.great.transform.rotation.z > Quaternion.Euler(0, 0, 7f).z))
                        {
                            this.greatState = 0;
                        }
                    }
                }
                else if ((this.greatState == 2))
                {
                    if ((this.great.transform.localScale.x < 100f))
                    {
                        this.greatState = 4;
                    }
                    else
                    {
                        this.great.transform.localScale = new Vector3(
                            this.great.transform.localScale.x - 6f * Time.deltaTime * 100f,
                            this.great.transform.localScale.y - 6f * Time.deltaTime * 100, this.great.transform.localScale.z);
                        this.great.transform.Rotate(0, 0, (-500f) * Time.deltaTime);
                        if ((this.great.transform.rotation.z < Quaternion.Euler(0, 0, -7f).z))
                        {
                            this.greatState = 3;
                        }
                    }
                }
                else if ((this.greatState == 3))
                {
                    if ((this.great.transform.localScale.x < 100f))
                    {
                        this.greatState = 4;
                    }
                    else
                    {
                        this.great.transform.localScale = new Vector3(
                            this.great.transform.localScale.x - 6f * Time.deltaTime * 100,
                            this.great.transform.localScale.y - 6f * Time.deltaTime * 100, this.great.transform.localScale.z);
                        this.great.transform.Rotate(0, 0, (500f) * Time.deltaTime);
                        if ((this.great.transform.rotation.z > Quaternion.Euler(0, 0, 7f).z))
                        {
                            this.greatState = 2;
                        }
                    }
                }
                else if ((this.greatState == 4))
                {
                    this.great.transform.localScale = new Vector3(100f, 100f, this.great.transform.localScale.z);
                    this.great.transform.rotation = Quaternion.Euler(0, 0, 0);
                }

                // greatTimer counts 100 per second. From 30, after 0.3 seconds, the banner fades
                // at 1.5 per second, about 0.67 seconds from full, and is switched off when its
                // alpha reaches exactly 0.
                if ((this.greatTimer >= 30f))
                {
                    if ((this.great.GetComponent<SpriteRenderer>().color.a > 0f))
                    {
                        fadeColor = this.great.GetComponent<SpriteRenderer>().color;
                        fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 1.5f));
                        this.great.GetComponent<SpriteRenderer>().color = fadeColor;
                        if ((this.great.GetComponent<SpriteRenderer>().color.a == 0f))
                        {
                            this.great.SetActive(false);
                        }
                    }
                }

                greatTimer += (Time.deltaTime * 100);
            }

            // Sky stepping: the throttle fills 100 per second normally and 3000 per second in
            // aceMode. At 20 each channel moves one level of 1/255 toward its target, every 0.2
            // seconds in normal play.
            if ((GlobalsScript.aceMode != true))
            {
                colorChangeThrottle += ((Time.deltaTime * 100));
            }
            else
            {
                colorChangeThrottle += ((Time.deltaTime * 3000f));
            }

            if ((colorChangeThrottle >= 20f))
            {
                _color =
                    this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                _num = _color.r;
                c101 =
                    this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                g2 = c101.g;
                c111 =
                    this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                b = c111.b;
                if ((GlobalsScript.aceMode != true))
                {
                    // In normal play the sky runs between 133/216/192 and 238/205/65, so a
                    // 105-level red change takes 21 seconds. skyFlip flips when all three channels
                    // equal their target.
                    if ((this.skyFlip != true))
                    {
                        if ((_num > (133f / 255f)))
                        {
                            c121 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            _num = c121.r - (1f / 255f);
                        }

                        if ((g2 < (216f / 255f)))
                        {
                            color46 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            g2 = color46.g + (1f / 255f);
                        }

                        if ((b < (192f / 255f)))
                        {
                            color48 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            b = color48.b + ((1f / 255f));
                        }

                        this.backgroundGradient.GetComponent<SpriteRenderer>().color =
                            new Color(_num, g2, b);
                        this.back1_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back1_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        if ((((_num == (133f / 255f)) && (g2 == (216f / 255f))) && (b == (192f / 255f))))
                        {
                            this.skyFlip = true;
                        }
                    }
                    else
                    {
                        if ((_num < (238f / 255f)))
                        {
                            c141 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            _num = c141.r + ((1f / 255f));
                        }

                        if ((g2 > (205f / 255f)))
                        {
                            c151 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            g2 = c151.g - ((1f / 255f));
                        }

                        if ((b > (65f / 255f)))
                        {
                            c161 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            b = c161.b - ((1f / 255f));
                        }

                        this.backgroundGradient.GetComponent<SpriteRenderer>().color =
                            new Color(_num, g2, b);
                        this.back1_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back1_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        if ((((_num == (238f / 255f)) && (g2 == (205f / 255f))) && (b == (65f / 255f))))
                        {
                            this.skyFlip = false;
                        }
                    }

                    // The throttle is reset to 0 rather than reduced by 20, so leftover time is
                    // dropped. In aceMode this means at most one step per frame: 105 levels take
                    // 1.75 seconds at 60 frames per second.
                    colorChangeThrottle = 0;
                }
                else
                {
                    // aceMode swaps in the color pair 225/86/18 and 14/201/124.
                    if ((this.skyFlip != true))
                    {
                        if ((_num < (225f / 255f)))
                        {
                            c171 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            _num = c171.r + ((1f / 255f));
                        }

                        if ((g2 > (86f / 255f)))
                        {
                            c181 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            g2 = c181.g - ((1f / 255f));
                        }

                        if ((b > (18f / 255f)))
                        {
                            c191 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            b = c191.b - ((1f / 255f));
                        }

                        this.backgroundGradient.GetComponent<SpriteRenderer>().color =
                            new Color(_num, g2, b);
                        this.back1_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back1_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        if ((((_num == (225f / 255f)) && (g2 == (86f / 255f))) && (b == (18f / 255f))))
                        {
                            this.skyFlip = true;
                        }
                    }
                    else
                    {
                        if ((_num > (14f / 255f)))
                        {
                            c231 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            _num = c231.r - ((1f / 255f));
                        }

                        if ((g2 < (201f / 255f)))
                        {
                            color47 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            g2 = color47.g + ((1f / 255f));
                        }

                        if ((b < (124f / 255f)))
                        {
                            color48 =
                                this.backgroundGradient.GetComponent<SpriteRenderer>().color;
                            b = color48.b + ((1f / 255f));
                        }

                        this.backgroundGradient.GetComponent<SpriteRenderer>().color =
                            new Color(_num, g2, b);
                        this.back1_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back1_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_1.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        this.back2_2.GetComponent<SpriteRenderer>().color = new Color(_num, g2, b);
                        if ((((_num == (14f / 255f)) && (g2 == (201f / 255f))) && (b == (124f / 255f))))
                        {
                            this.skyFlip = false;
                        }
                    }

                    colorChangeThrottle = 0;
                }
            }

            this.rocketshipThrottle += (8f * Time.deltaTime);
            if ((this.rocketshipThrottle > 1f))
            {
                this.rocketshipThrottle = 0f;
            }
        }

        // Jumping and scoring run whenever the game has started and is not paused; they sit
        // outside the gameplay gates.
        if ((this.gameStarted && (this.gamePaused != true)))
        {
            // In the jump tutorial step, the buttons are engaged once a gap passes
            // iPositionX(200), unless the tutorial is paused.
            if ((((this.tutorialState == TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP) &&
                  (((this.gap1.activeInHierarchy == true) && (this.gap1.transform.position.x < GlobalsScript.iPositionX(200f))) || ((this.gap2.activeInHierarchy == true) && (this.gap2.transform.position.x < GlobalsScript.iPositionX(200f)))))))
            {
                if ((this.pauseTutorial != true))
                {
                    this.jumpButtonsEngaged = true;
                }
            }

            // A jump starts when a jump button is held and the buttons are engaged, with the cat
            // on the ground and no wall hit, outside module 5, quick-shoot, gap falls and the
            // rocket pig effect, and with bypassJump off.
            if ((this.jumpLeftButtonDown || this.jumpRightButtonDown))
            {
                if (((((((this.jumpButtonsEngaged &&
                         this.jumpButtonsEngaged) && (this.isJumping != true)) && (this.hitWall != true)) &&
                       (this.currentModule != 5)) && (this.quickShootCounter == 0f)) &&
                     ((this.isFallingDownGap != true) && (this.bypassJump != true) &&
                      (this.rocketPigActivatedCounter < 0))))
                {
                    // jumpButtonsEngaged is dropped, so a held button cannot start another jump
                    // until the buttons are engaged again.
                    this.isJumping = true;
                    this.jumpButtonsEngaged = false;
                    this.isFalling = false;
                    Debug.Log("isFALLING false 1004");
                    // After the copterpop step, each jump dims both buttons by 0.1 until their
                    // alpha is below 0.3. On non-iPad screens, an alpha under 10/255 is snapped to
                    // 0.
                    if (this.tutorialState > TUTORIAL_THESE_ARE_COPTERPOPS)
                    {
                        if (this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a > 0)
                        {
                            if ((GlobalsScript.isIPad != true))
                            {
                                if (this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a < (10f / 255f))
                                {
                                    this.jumpLeftButton.GetComponent<SpriteRenderer>().color =
                                        new Color(
                                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color.r,
                                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color.g,
                                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color.b, 0f);
                                    this.jumpRightButton.GetComponent<SpriteRenderer>().color =
                                        new Color(
                                            this.jumpRightButton.GetComponent<SpriteRenderer>().color.r,
                                            this.jumpRightButton.GetComponent<SpriteRenderer>().color.g,
                                            this.jumpRightButton.GetComponent<SpriteRenderer>().color.b, 0f);
                                }
                                else
                                {
                                    if (this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a >= 0.3f)
                                    {
                                        this.jumpLeftButton.GetComponent<SpriteRenderer>().color =
                                            new Color(
                                                this.jumpLeftButton.GetComponent<SpriteRenderer>().color.r,
                                                this.jumpLeftButton.GetComponent<SpriteRenderer>().color.g,
                                                this.jumpLeftButton.GetComponent<SpriteRenderer>().color.b,
                                                this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a -
                                                0.1f);
                                        this.jumpRightButton.GetComponent<SpriteRenderer>().color =
                                            new Color(
                                                this.jumpRightButton.GetComponent<SpriteRenderer>().color.r,
                                                this.jumpRightButton.GetComponent<SpriteRenderer>().color.g,
                                                this.jumpRightButton.GetComponent<SpriteRenderer>().color.b,
                                                this.jumpRightButton.GetComponent<SpriteRenderer>().color.a -
                                                0.1f);
                                    }
                                }
                            }
                            else
                            {
                                if (this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a >= 0.3f)
                                {
                                    this.jumpLeftButton.GetComponent<SpriteRenderer>().color =
                                        new Color(this.jumpLeftButton.GetComponent<SpriteRenderer>().color.r,
                                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color.g,
                                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color.b,
                                            this.jumpLeftButton.GetComponent<SpriteRenderer>().color.a -
                                            0.1f);
                                    this.jumpRightButton.GetComponent<SpriteRenderer>().color =
                                        new Color(this.jumpRightButton.GetComponent<SpriteRenderer>().color.r,
                                            this.jumpRightButton.GetComponent<SpriteRenderer>().color.g,
                                            this.jumpRightButton.GetComponent<SpriteRenderer>().color.b,
                                            this.jumpRightButton.GetComponent<SpriteRenderer>().color.a -
                                            0.1f);
                                }
                            }
                        }
                    }

                    // chargeJumpDone starts false, so the cat keeps rising while the button is
                    // held. jumpHoldTimer 5 feeds the short hop below.
                    this.chargeJumpDone = false;
                    this.jumpHoldTimer = 5f;
                    if ((GlobalsScript.SFXOff != true))
                    {
                        GlobalsScript.audio.PlayOneShot(GlobalsScript.AceJumpSound);
                    }

                    // The first jump frame is set by hand with the Animator off, unless the jump
                    // animation is already showing or the cat is hurt.
                    if ((((string.CompareOrdinal(this.currentCatAnimation, "catJumpingAction") != 0) &&
                          this.rocketPigActivatedCounter < 0) && this.hurtTimer == 0f))
                    {
                        this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled = false;
                        this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                            GlobalsScript.aceJump1_Sprite;
                        this.currentCatAnimation = "catJumpingAction";
                    }
                }
            }

            // Jump arc, run on every frame of a jump outside quick-shoot and the rocket pig
            // effect.
            if (((this.isJumping && this.quickShootCounter == 0f) && this.rocketPigActivatedCounter < 0))
            {
                // whichButtonPressed false means the left button and true means the right. Letting
                // go of that button ends the charge.
                if (((!this.jumpLeftButtonDown && !this.whichButtonPressed) ||
                     (!this.jumpRightButtonDown && this.whichButtonPressed)))
                {
                    this.chargeJumpDone = true;
                }

                // If the button still reads as down, a touch or the mouse must actually lie over
                // it; otherwise the charge ends. The first touch found over the button stops the
                // search.
                if ((this.chargeJumpDone != true))
                {
                    this.chargeJumpDone = true;
                    Debug.Log("CHARGE1");
                    foreach (Touch touch in Input.touches)
                    {
                        touchWorldPosition = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 0));
                        onLeftButton = this.jumpLeftButton.collider2D.OverlapPoint(touchWorldPosition);
                        onRightButton = this.jumpRightButton.collider2D.OverlapPoint(touchWorldPosition);
                        if (((this.jumpLeftButtonDown && (this.whichButtonPressed != true) && onLeftButton) ||
                             (this.jumpRightButtonDown && this.whichButtonPressed && onRightButton)))
                        {
                            this.chargeJumpDone = false;
                            break;
                        }
                    }

                    if ((Input.GetMouseButton(0) && Input.touchCount == 0))
                    {
                        Debug.Log("CLICK");
                        mouseWorldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        onLeftButton = this.jumpLeftButton.collider2D.OverlapPoint(mouseWorldPosition);
                        onRightButton = this.jumpRightButton.collider2D.OverlapPoint(mouseWorldPosition);
                        if (((this.jumpLeftButtonDown && (this.whichButtonPressed != true) && onLeftButton) ||
                             (this.jumpRightButtonDown && this.whichButtonPressed && onRightButton)))
                        {
                            this.chargeJumpDone = false;
                        }
                    }
                }

                // In the jump tutorial step with a gap showing, the charge is kept going so the
                // cat reaches full height and clears the gap.
                if ((this.tutorialState == TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP))
                {
                    if ((this.gap1.activeInHierarchy || this.gap2.activeInHierarchy))
                    {
                        this.chargeJumpDone = false;
                        Debug.Log("CHARGE2");
                    }
                }

                // jumpHeightOffset raises every jump height level by 30.
                jumpHeightOffset = 30f;
                // A short hop follows a release before a big jump: jumpHoldTimer drains 33 per
                // second from 5. The cat rises 90 per second while the timer is above 2.5 and
                // sinks 90 per second below it, about 0.15 seconds in all, and then the descent
                // bands take over.
                if ((((this.bigJump != true) && (this.jumpHoldTimer > 0f) && this.chargeJumpDone) &&
                     (this.isFalling == true)))
                {
                    this.jumpHoldTimer -= (33f * Time.deltaTime);
                    if ((this.jumpHoldTimer > 2.5))
                    {
                        this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                            this.cat.transform.localPosition.y + ((45f * Time.deltaTime) * 2),
                            this.cat.transform.localPosition.z);
                    }
                    else
                    {
                        this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                            this.cat.transform.localPosition.y - ((45f * Time.deltaTime) * 2),
                            this.cat.transform.localPosition.z);
                    }
                }
                else if ((this.isFalling == true))
                {
                    // Descent bands, including the 30 offset: above y 96 the cat falls 93.6 per
                    // second, above 56 at 530.4, above 16 at 634.4 and above -84 at 738.4, each
                    // with its own sprite.
                    if ((this.cat.transform.localPosition.y > 66f + jumpHeightOffset))
                    {
                        this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                            this.cat.transform.localPosition.y - ((46.8f * Time.deltaTime) * 2),
                            this.cat.transform.localPosition.z);
                        if ((this.hurtTimer == 0f))
                        {
                            this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                GlobalsScript.aceJump4_Sprite;
                        }
                    }
                    else if ((this.cat.transform.localPosition.y > 26f + jumpHeightOffset))
                    {
                        this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                            this.cat.transform.localPosition.y - ((265.199982f * Time.deltaTime) * 2),
                            this.cat.transform.localPosition.z);
                        if ((this.hurtTimer == 0f))
                        {
                            this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                GlobalsScript.aceJump5_Sprite;
                        }
                    }
                    else if ((this.cat.transform.localPosition.y > -14f + jumpHeightOffset))
                    {
                        this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                            this.cat.transform.localPosition.y - ((317.199982f * Time.deltaTime) * 2),
                            this.cat.transform.localPosition.z);
                        if ((((this.hurtTimer == 0f) && (this.bigJump == true))))
                        {
                            this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                GlobalsScript.aceJump6_Sprite;
                        }
                        else
                        {
                            this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                GlobalsScript.aceJump5_Sprite;
                        }
                    }
                    else if ((this.cat.transform.localPosition.y > -114f + jumpHeightOffset))
                    {
                        this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                            this.cat.transform.localPosition.y - ((369.199982f * Time.deltaTime) * 2),
                            this.cat.transform.localPosition.z);
                        // In the lowest band the sprite depends on iPositionX(y) compared with
                        // -54. Above it, a big jump keeps frame 6; below it, frame 7 shows unless
                        // the cat is hurt or sliding.
                        if ((GlobalsScript.iPositionX(this.cat.transform.localPosition.y) > -84f + jumpHeightOffset))
                        {
                            if (((this.hurtTimer == 0f) && (this.bigJump == true) && (this.isSliding != true)))
                            {
                                this.cat.transform.Find("aceAnim")
                                        .GetComponent<SpriteRenderer>().sprite =
                                    GlobalsScript.aceJump6_Sprite;
                            }
                        }
                        else
                        {
                            if (((this.hurtTimer == 0f) && (this.isSliding != true)))
                            {
                                this.cat.transform.Find("aceAnim")
                                        .GetComponent<SpriteRenderer>().sprite =
                                    GlobalsScript.aceJump7_Sprite;
                            }
                        }
                    }
                    else
                    {
                        // Landing: the jump flags clear, y snaps to iPositionY(235), and the run
                        // animation returns unless the cat is sliding, hurt or under the rocket
                        // pig effect. During a gap fall the cat is left to the fall code.
                        if ((this.isFallingDownGap != true))
                        {
                            this.isFalling = false;
                            this.isJumping = false;
                            this.bigJump = false;
                            this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                                GlobalsScript.iPositionY(235f), this.cat.transform.localPosition.z);
                            this.chargeJumpDone = false;
                            if ((this.isSliding != true))
                            {
                                if ((this.cat.transform.Find("aceAnim")
                                         .GetComponent<Animator>().runtimeAnimatorController !=
                                     GlobalsScript.ace_run))
                                {
                                    this.cat.transform.Find("aceAnim")
                                            .GetComponent<Animator>().runtimeAnimatorController =
                                        GlobalsScript.ace_run;
                                }

                                if ((this.rocketPigActivatedCounter < 0))
                                {
                                    if ((this.hurtTimer == 0f))
                                    {
                                        this.cat.transform.Find("aceAnim").GetComponent<Animator>().enabled
                                            = true;
                                        this.currentCatAnimation = "catRunningAction";
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Ascent bands: below y 16 the cat rises 724.2 per second, below 56 at 622.2,
                    // below 90 at 520.2 and below 106 at 91.8. A released button in the 16–56 band
                    // starts the fall, so a tap peaks just above 16. Reaching the 90–106 band
                    // marks bigJump.
                    if (((this.cat.transform.localPosition.y < -14f + jumpHeightOffset) && (this.isFalling != true)))
                    {
                        this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                            this.cat.transform.localPosition.y + (362.1f * Time.deltaTime * 2),
                            this.cat.transform.localPosition.z);
                        if ((this.hurtTimer == 0f))
                        {
                            this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                GlobalsScript.aceJump1_Sprite;
                        }
                    }
                    else
                    {
                        if (((this.cat.transform.localPosition.y < 26f + jumpHeightOffset) && (this.isFalling != true)))
                        {
                            this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                                this.cat.transform.localPosition.y + (311.1f * Time.deltaTime * 2),
                                this.cat.transform.localPosition.z);
                            if ((this.hurtTimer == 0f))
                            {
                                this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite =
                                    GlobalsScript.aceJump2_Sprite;
                            }

                            if ((this.chargeJumpDone == true))
                            {
                                this.isFalling = true;
                            }
                        }
                        else
                        {
                            if ((((this.cat.transform.localPosition.y < 60f + jumpHeightOffset) &&
                                  (this.isFalling != true)) && (this.chargeJumpDone != true)))
                            {
                                this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                                    this.cat.transform.localPosition.y + (260.1f * Time.deltaTime * 2),
                                    this.cat.transform.localPosition.z);
                                if ((this.hurtTimer == 0f))
                                {
                                    this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite
                                        = GlobalsScript.aceJump3_Sprite;
                                }

                                if ((this.chargeJumpDone == true))
                                {
                                    this.isFalling = true;
                                }
                            }
                            else
                            {
                                if ((((this.cat.transform.localPosition.y < 76f + jumpHeightOffset) &&
                                      (this.isFalling != true)) && (this.chargeJumpDone != true)))
                                {
                                    this.bigJump = true;
                                    this.cat.transform.localPosition = new Vector3(this.cat.transform.localPosition.x,
                                        this.cat.transform.localPosition.y + (45.9f * Time.deltaTime * 2),
                                        this.cat.transform.localPosition.z);
                                    if ((this.hurtTimer == 0f))
                                    {
                                        this.cat.transform.Find("aceAnim").GetComponent<SpriteRenderer>().sprite
                                            = GlobalsScript.aceJump4_Sprite;
                                    }

                                    if ((this.chargeJumpDone == true))
                                    {
                                        this.isFalling = true;
                                    }

                                    Debug.Log("JUMP TOP");
                                }
                                else
                                {
                                    // At the top, or after a release, the fall begins.
                                    this.isFalling = true;
                                }
                            }
                        }
                    }
                }
            }

            // Scoring runs while alive, outside quick-shoot and gap falls, and only once the
            // tutorial is over.
            if ((((!this.gamePaused && !GlobalsScript.isDead) && this.quickShootCounter == 0f) &&
                 (this.isFallingDownGap != true)))
            {
                if ((this.tutorialState > TUTORIAL_AWESOME_NOW))
                {
                    // In module 5 the score grows only while the rocket pig counter is above 0.
                    if ((((this.currentModule != 5) ||
                          (((this.currentModule == 5) && (this.rocketPigActivatedCounter > 0))))))
                    {
                        // scoreThrottle fills 5 × speedModifier per second: 12.5 points per second
                        // at 2.5 and 24 at 4.8. It resets to 0 at each point, so at most one point
                        // is scored per frame.
                        this.scoreThrottle += ((5f * Time.deltaTime) * this.speedModifier);
                    }

                    if ((this.scoreThrottle >= 1))
                    {
                        this.score++;
                        this.distance++;
                        this.scoreThrottle = 0;
                        this.UpdateScore(this.score, this.displayedScore, this.scoreArray);
                        // The score display moves left as digits are added, by 22 per extra digit.
                        // Scores below 10 use SCORE_X.
                        if ((this.score < 10))
                        {
                            this.scoreObject.transform.position = new Vector3(SCORE_X,
                                this.scoreObject.transform.position.y,
                                this.scoreObject.transform.position.z);
                        }
                        else if ((this.score < 100))
                        {
                            this.scoreObject.transform.position = new Vector3(-468f,
                                this.scoreObject.transform.position.y,
                                this.scoreObject.transform.position.z);
                        }
                        else if ((this.score < 1000))
                        {
                            this.scoreObject.transform.position = new Vector3(-446f,
                                this.scoreObject.transform.position.y,
                                this.scoreObject.transform.position.z);
                        }
                        else if ((this.score < 10000))
                        {
                            this.scoreObject.transform.position = new Vector3(-424f,
                                this.scoreObject.transform.position.y,
                                this.scoreObject.transform.position.z);
                        }
                        else if ((this.score < 100000))
                        {
                            // From 100000 up, no branch matches and the last position is kept.
                            this.scoreObject.transform.position = new Vector3(-402f,
                                this.scoreObject.transform.position.y,
                                this.scoreObject.transform.position.z);
                        }

                        // While the jump warning is active, jumpWarningTimer counts down by one
                        // per point scored, not per second.
                        if (((this.jumpWarning.activeInHierarchy == true) && (this.jumpWarningTimer > 0f)))
                        {
                            this.jumpWarningTimer--;
                        }
                    }
                }
            }
        }

        // Scrolling continues whenever the game is not paused, including during the cutscene and
        // after death.
        if ((this.gamePaused != true))
        {
            this.scrollObjects.UpdateScroll();
        }

        // tutorialWord blinks during the tutorial. It toggles on the frame the 26-unit timer
        // crosses 0, and the next frame resets the timer, so it toggles about every 0.26 seconds.
        if (((this.tutorialState < TUTORIAL_AWESOME_NOW) && (this.gamePaused != true)))
        {
            if ((this.tutorialFlashTimer <= 0f))
            {
                this.tutorialFlashTimer = 26f;
            }
            else
            {
                this.tutorialFlashTimer -= (100f * Time.deltaTime);
            }

            if ((this.tutorialFlashTimer <= 0f))
            {
                if ((this.tutorialWord.renderer.enabled == true))
                {
                    this.tutorialWord.renderer.enabled = false;
                }
                else
                {
                    this.tutorialWord.renderer.enabled = true;
                }
            }
        }

        // The pig blinks. The timer drains at 10 per second. Between 0 and -1, the blink sprite
        // for the current bean stage shows for 0.1 seconds. After that, the open-eyed sprite comes
        // back and the next blink is set 1 to 2.6 seconds on.
        if ((this.rPigBlinkTimer > 0f))
        {
            this.rPigBlinkTimer -= (10f * Time.deltaTime);
            if ((this.rPigBlinkTimer <= 0f))
            {
                if ((this.beanCounter == 0))
                {
                    this.rpig.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rpigBlink1_Sprite;
                }
                else if ((this.beanCounter == 1))
                {
                    this.rpig.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rpigBlink2_Sprite;
                }
                else if ((this.beanCounter == 2))
                {
                    this.rpig.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rpigBlink3_Sprite;
                }
            }
        }
        else if ((this.rPigBlinkTimer > (-1)))
        {
            this.rPigBlinkTimer -= (10f * Time.deltaTime);
        }
        else
        {
            // The open-eyed sprite returns for beanCounter 0 to 2. At 3 no sprite is set, leaving
            // the red Animator in control.
            if ((this.beanCounter == 0))
            {
                this.rpig.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rpig1_Sprite;
            }
            else if ((this.beanCounter == 1))
            {
                this.rpig.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rpig2_Sprite;
            }
            else if ((this.beanCounter == 2))
            {
                this.rpig.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rpig3_Sprite;
            }

            // The random part, 0–16 with the top value excluded, is added to 10 as a float.
            this.rPigBlinkTimer = (UnityEngine.Random.Range(0, 17) + 10);
        }

        // slideWarning slides right at 440 per second from -280 to 200 and then wraps, about 1.1
        // seconds per pass. Its y is -125 while alive and left unchanged after death, so the death
        // code can lower it.
        if ((this.slideWarning.activeInHierarchy == true))
        {
            slideWarningY = 0f;
            if ((GlobalsScript.isDead == true))
            {
                slideWarningY = this.slideWarning.transform.position.y;
            }
            else
            {
                slideWarningY = -125f;
            }

            if ((this.slideWarning.transform.position.x < 200f))
            {
                this.slideWarning.transform.position =
                    new Vector3(this.slideWarning.transform.position.x + (440f * Time.deltaTime), slideWarningY,
                        this.slideWarning.transform.position.z);
            }
            else
            {
                this.slideWarning.transform.position = new Vector3(-280f, slideWarningY,
                    this.slideWarning.transform.position.z);
            }
        }

        // Death sequence, run on every frame while dead.
        if ((GlobalsScript.isDead == true))
        {
            // The monster creeps right at 50 per second until local x -260.
            if ((this.monster.transform.localPosition.x < -260f))
            {
                this.monster.transform.localPosition =
                    new Vector3(this.monster.transform.localPosition.x + (50f * Time.deltaTime),
                        this.monster.transform.localPosition.y, this.monster.transform.localPosition.z);
            }

            // flicky keeps moving right and down, scaled by speedModifier, unless it was flicked,
            // and is switched off past x 640.
            if ((((this.hitWall != true) && (this.stunCounter == 0f)) &&
                 ((this.flicky.GetComponent<EnemyScript>().flickyFlicked != true) &&
                  this.flicky.activeInHierarchy)))
            {
                this.flicky.transform.position = new Vector3(
                    this.flicky.transform.position.x + (100f * Time.deltaTime * this.speedModifier),
                    this.flicky.transform.position.y - (50f * Time.deltaTime * this.speedModifier),
                    this.flicky.transform.position.z);
                if (this.flicky.transform.position.x > 640f)
                {
                    this.flicky.SetActive(false);
                    Debug.Log("FLICKY: > 640");
                }
            }

            if ((this.shoeIcon.activeInHierarchy))
            {
                if ((this.shoeIcon.GetComponent<SpriteRenderer>().color.a > (25f / 255)))
                {
                    fadeColor = this.shoeIcon.GetComponent<SpriteRenderer>().color;
                    fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 3.5f));
                    this.shoeIcon.GetComponent<SpriteRenderer>().color = fadeColor;
                    this.shoeTapIcon.GetComponent<SpriteRenderer>().color = fadeColor;
                    if ((this.shoeIcon.GetComponent<SpriteRenderer>().color.a <= (25f / 255)))
                    {
                        this.shoeIcon.GetComponent<SpriteRenderer>().color = new Color(
                            this.shoeIcon.GetComponent<SpriteRenderer>().color.r,
                            this.shoeIcon.GetComponent<SpriteRenderer>().color.g,
                            this.shoeIcon.GetComponent<SpriteRenderer>().color.b, 0f);
                        this.shoeTapIcon.GetComponent<SpriteRenderer>().color = new Color(
                            this.shoeTapIcon.GetComponent<SpriteRenderer>().color.r,
                            this.shoeTapIcon.GetComponent<SpriteRenderer>().color.g,
                            this.shoeTapIcon.GetComponent<SpriteRenderer>().color.b, 0f);
                    }
                }
            }

            // The jump and flick warnings fade at 3.5 per second, are set to alpha 0 once below
            // 25/255, and are switched off after that.
            if (this.jumpWarning.activeInHierarchy)
            {
                if ((this.jumpWarning.GetComponent<SpriteRenderer>().color.a > (25f / 255)))
                {
                    fadeColor = this.jumpWarning.GetComponent<SpriteRenderer>().color;
                    fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 3.5f));
                    this.jumpWarning.GetComponent<SpriteRenderer>().color = fadeColor;
                    if ((this.jumpWarning.GetComponent<SpriteRenderer>().color.a <= (25f / 255)))
                    {
                        this.jumpWarning.GetComponent<SpriteRenderer>().color = new Color(
                            this.jumpWarning.GetComponent<SpriteRenderer>().color.r,
                            this.jumpWarning.GetComponent<SpriteRenderer>().color.g,
                            this.jumpWarning.GetComponent<SpriteRenderer>().color.b, 0f);
                    }
                }
                else
                {
                    this.jumpWarning.SetActive(false);
                }
            }

            if ((this.flickWarning.activeInHierarchy))
            {
                if ((this.flickWarning.GetComponent<SpriteRenderer>().color.a > (25f / 255)))
                {
                    fadeColor = this.flickWarning.GetComponent<SpriteRenderer>().color;
                    fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 3.5f));
                    this.flickWarning.GetComponent<SpriteRenderer>().color = fadeColor;
                    if ((this.flickWarning.GetComponent<SpriteRenderer>().color.a <= (25f / 255)))
                    {
                        this.flickWarning.GetComponent<SpriteRenderer>().color = new Color(
                            this.flickWarning.GetComponent<SpriteRenderer>().color.r,
                            this.flickWarning.GetComponent<SpriteRenderer>().color.g,
                            this.flickWarning.GetComponent<SpriteRenderer>().color.b, 0f);
                    }
                }
                else
                {
                    this.flickWarning.SetActive(false);
                }
            }

            // The zoom returns to 1 at 2.5 per second, and the background is recentred at 1200 per
            // second, except on iPad.
            this.bgLayer.transform.localScale = new Vector3(
                this.bgLayer.transform.localScale.x - (2.5f * Time.deltaTime),
                this.bgLayer.transform.localScale.y - (2.5f * Time.deltaTime), 1);
            if ((this.bgLayer.transform.localScale.x < 1))
            {
                this.bgLayer.transform.localScale = new Vector3(1, 1, 1);
            }

            this.actionLayer.transform.localScale = new Vector3(this.bgLayer.transform.localScale.x,
                this.bgLayer.transform.localScale.y, this.actionLayer.transform.localScale.z);
            if ((this.bgLayer.transform.position.x > 0f))
            {
                if ((!GlobalsScript.isIPad))
                {
                    this.bgLayer.transform.position = new Vector3(
                        this.bgLayer.transform.position.x - ((600f * Time.deltaTime) * 2),
                        this.bgLayer.transform.position.y, this.bgLayer.transform.position.z);
                    if ((this.bgLayer.transform.position.x < 0f))
                    {
                        this.bgLayer.transform.position = new Vector3(0, this.bgLayer.transform.position.y,
                            this.bgLayer.transform.position.z);
                    }

                    this.actionLayer.transform.position = new Vector3(this.bgLayer.transform.position.x,
                        this.bgLayer.transform.position.y, this.actionLayer.transform.position.z);
                }
            }

            // The background, the action layer and the game-over screen fall 200 per second
            // together until the background reaches y -640, which takes 3.2 seconds from 0. The
            // game-over screen is then snapped to y 0.
            if ((this.bgLayer.transform.position.y > -640f))
            {
                this.bgLayer.transform.position =
                    new Vector3(this.bgLayer.transform.position.x, this.bgLayer.transform.position.y - (200f * Time.deltaTime),
                        this.bgLayer.transform.position.z);
                this.gameOverScreen.transform.position =
                    new Vector3(this.gameOverScreen.transform.position.x,
                        this.gameOverScreen.transform.position.y - (200f * Time.deltaTime),
                        this.gameOverScreen.transform.position.z);
                if ((this.bgLayer.transform.position.y < -640f))
                {
                    this.bgLayer.transform.position =
                        new Vector3(this.bgLayer.transform.position.x, -640f, this.bgLayer.transform.position.z);
                    this.gameOverScreen.transform.position =
                        new Vector3(this.gameOverScreen.transform.position.x, 0f,
                            this.gameOverScreen.transform.position.z);
                }

                this.actionLayer.transform.position =
                    new Vector3(this.actionLayer.transform.position.x,
                        this.actionLayer.transform.position.y - (200f * Time.deltaTime),
                        this.actionLayer.transform.position.z);
            }
            else
            {
                // Retry and quit appear once, at the end of the drop, and tweetNotDone is cleared.
                if ((this.retryButton.activeInHierarchy != true))
                {
                    this.retryButton.SetActive(true);
                    if ((this.quitButton.activeInHierarchy != true))
                    {
                        this.quitButton.SetActive(true);
                    }

                    this.tweetNotDone = false;
                }
                else
                {
                    // After that, the dead sky moves each channel toward 50/100/150 at 0.1 per
                    // second.
                    colorSkyR = this.deadSky.GetComponent<SpriteRenderer>().color.r;
                    colorSkyG = this.deadSky.GetComponent<SpriteRenderer>().color.g;
                    colorSkyB = this.deadSky.GetComponent<SpriteRenderer>().color.b;
                    if (this.deadSky.GetComponent<SpriteRenderer>().color.b < (150f / 255))
                    {
                        colorSkyB += (0.1f * Time.deltaTime);
                    }
                    else if (this.deadSky.GetComponent<SpriteRenderer>().color.b > (150f / 255))
                    {
                        colorSkyB -= (0.1f * Time.deltaTime);
                    }

                    if (this.deadSky.GetComponent<SpriteRenderer>().color.g < (100f / 255))
                    {
                        colorSkyG += (0.1f * Time.deltaTime);
                    }
                    else if (this.deadSky.GetComponent<SpriteRenderer>().color.g > (100f / 255))
                    {
                        colorSkyG -= (0.1f * Time.deltaTime);
                    }

                    if (this.deadSky.GetComponent<SpriteRenderer>().color.r < (50f / 255))
                    {
                        colorSkyR += (0.1f * Time.deltaTime);
                    }
                    else if (this.deadSky.GetComponent<SpriteRenderer>().color.r > (50f / 255))
                    {
                        colorSkyR -= (0.1f * Time.deltaTime);
                    }

                    this.deadSky.GetComponent<SpriteRenderer>().color =
                        new Color(colorSkyR, colorSkyG, colorSkyB);
                }
            }

            // The HUD pieces rise and the buttons and slide warning sink at 100 per second until
            // they are off screen, at 500 and -475.
            if ((this.pauseButton.transform.position.y < 500f))
            {
                this.pauseButton.transform.position = new Vector3(this.pauseButton.transform.position.x,
                    this.pauseButton.transform.position.y + (100f * Time.deltaTime),
                    this.pauseButton.transform.position.z);
            }

            if ((this.monstrometer.transform.position.y < 500f))
            {
                this.monstrometer.transform.position = new Vector3(this.monstrometer.transform.position.x,
                    this.monstrometer.transform.position.y + (100f * Time.deltaTime),
                    this.monstrometer.transform.position.z);
            }

            if ((this.scoreObject.transform.position.y < 500f))
            {
                this.scoreObject.transform.position = new Vector3(this.scoreObject.transform.position.x,
                    this.scoreObject.transform.position.y + (100f * Time.deltaTime),
                    this.scoreObject.transform.position.z);
            }

            // The shoe icons are switched off outright.
            if ((this.shoeIcon.activeInHierarchy == true))
            {
                this.shoeIcon.SetActive(false);
            }

            if ((this.shoeTapIcon.activeInHierarchy == true))
            {
                this.shoeTapIcon.SetActive(false);
            }

            if ((this.jumpLeftButton.transform.position.y > -475f))
            {
                this.jumpLeftButton.transform.position = new Vector3(this.jumpLeftButton.transform.position.x,
                    this.jumpLeftButton.transform.position.y - (100f * Time.deltaTime),
                    this.jumpLeftButton.transform.position.z);
            }

            if ((this.jumpRightButton.transform.position.y > -475f))
            {
                this.jumpRightButton.transform.position = new Vector3(this.jumpRightButton.transform.position.x,
                    this.jumpRightButton.transform.position.y - (100f * Time.deltaTime),
                    this.jumpRightButton.transform.position.z);
            }

            if ((this.slideButton.transform.position.y > -475f))
            {
                this.slideButton.transform.position = new Vector3(this.slideButton.transform.position.x,
                    this.slideButton.transform.position.y - (100f * Time.deltaTime),
                    this.slideButton.transform.position.z);
            }

            if ((this.slideWarning.transform.position.y > -475f))
            {
                this.slideWarning.transform.position = new Vector3(this.slideWarning.transform.position.x,
                    this.slideWarning.transform.position.y - (100f * Time.deltaTime),
                    this.slideWarning.transform.position.z);
            }
        }

        // The pause overlay fades to 0.7 at 3.5 per second, 0.2 seconds from 0. After unpausing,
        // it fades out and is switched off, but only once the cutscene is done.
        if ((this.gamePaused == true))
        {
            if ((this.pauseBlackScreen.GetComponent<SpriteRenderer>().color.a < 0.7f))
            {
                fadeColor = this.pauseBlackScreen.GetComponent<SpriteRenderer>().color;
                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0.7f, (Time.deltaTime * 3.5f));
                this.pauseBlackScreen.GetComponent<SpriteRenderer>().color = fadeColor;
            }
        }
        else if ((this.pauseBlackScreen.activeInHierarchy == true && GlobalsScript.cutSceneFinished == true))
        {
            if ((this.pauseBlackScreen.GetComponent<SpriteRenderer>().color.a > 0f))
            {
                fadeColor = this.pauseBlackScreen.GetComponent<SpriteRenderer>().color;
                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 3.5f));
                this.pauseBlackScreen.GetComponent<SpriteRenderer>().color = fadeColor;
            }
            else
            {
                this.pauseBlackScreen.SetActive(false);
            }
        }

        // When sceneFinished is set and blackScreen is on, the screen fades to black at 2 per
        // second, taking half a second. The music then stops and MainMenu loads.
        if ((this.blackScreen.activeInHierarchy == true && this.sceneFinished == true))
        {
            if ((this.blackScreen.GetComponent<SpriteRenderer>().color.a < 1f))
            {
                fadeColor = this.blackScreen.GetComponent<SpriteRenderer>().color;
                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 1f, (Time.deltaTime * 2f));
                this.blackScreen.GetComponent<SpriteRenderer>().color = fadeColor;
            }
            else
            {
                GlobalsScript.musicSource.Stop();
                Application.LoadLevel("MainMenu");
            }
        }
        else
        {
            // Otherwise blackScreen fades to clear after the cutscene but stays active.
            if (GlobalsScript.cutSceneFinished == true)
            {
                fadeColor = this.blackScreen.GetComponent<SpriteRenderer>().color;
                fadeColor.a = Mathf.MoveTowards(fadeColor.a, 0f, (Time.deltaTime * 2f));
                this.blackScreen.GetComponent<SpriteRenderer>().color = fadeColor;
            }
        }
    }
}
