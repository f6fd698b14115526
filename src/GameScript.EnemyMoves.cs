/*
 * Per-frame movement, culling and player-contact checks for several enemy kinds, each taking one
 * enemy GameObject and moving it left by a rate times Time.deltaTime, usually scaled by
 * speedModifier. An enemy is deactivated once it passes a left or outer bound. A hit usually
 * starts hurtTimer at 1 only if it is zero, resets secondsWOGettingHit and lowers
 * changeSpeedModifier. A nonzero quickShootCounter slows most movement to a crawl, hitWall stops
 * or changes most of it, and contact damage needs rocketPigActivatedCounter below zero. Per-enemy
 * progress is kept between frames in EnemyScript flags such as hasDamagedPlayer, isDead and
 * chunkersState.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public partial class GameScript : MonoBehaviour
{
	/// <summary>
	/// Works in localPosition, unlike the other movers, which use world position, and detects
	/// contact by x thresholds alone rather than by collider overlap.
	/// </summary>
	private void MoveChunkers(GameObject chunkers)
	{
		// A chunkers that leaves past local x -580 is hidden; if it is chunkers1 with the first
		// tap warning showing, or chunkers5 with the second, both warnings are hidden together.
		if(chunkers.transform.localPosition.x < -580f)
		{
			chunkers.SetActive(false);
			if(chunkers == this.chunkers1 && this.chunkersTapWarning1.activeInHierarchy ||
				chunkers == this.chunkers5 && this.chunkersTapWarning2.activeInHierarchy)
			{
				if(this.chunkersTapWarning1.activeInHierarchy)
				{
					this.chunkersTapWarning1.SetActive(false);
				}
				if(this.chunkersTapWarning2.activeInHierarchy)
				{
					this.chunkersTapWarning2.SetActive(false);
				}

				// The done flag is only set once tutorialState is past TUTORIAL_AWESOME_NOW, so an
				// exit during earlier tutorial states hides the warnings but leaves the flag
				// unchanged.
				if(this.tutorialState > TUTORIAL_AWESOME_NOW)
				{
					this.chunkersTapWarningDone = true;
				}
			}
		}
		else if(!this.hitWall)
		{
			// At normal speed a live chunkers moves 180 units per second (times speedModifier), or
			// only 10 while the player falls down a gap; a dead one keeps that x speed and also
			// drops 280 per second.
			if(this.quickShootCounter == 0f)
			{
				if(chunkers.GetComponent<EnemyScript>().isDead == false)
				{
					if(this.isFallingDownGap == false)
					{
						chunkers.transform.localPosition = new Vector3(chunkers.transform.localPosition.x - 180f * Time.deltaTime * speedModifier, chunkers.transform.localPosition.y, chunkers.transform.localPosition.z);
					}
					else
					{
						chunkers.transform.localPosition = new Vector3(chunkers.transform.localPosition.x - 10f * Time.deltaTime * speedModifier, chunkers.transform.localPosition.y, chunkers.transform.localPosition.z);
					}
				}
				else
				{
					if(this.isFallingDownGap == false)
					{
						chunkers.transform.localPosition = new Vector3(chunkers.transform.localPosition.x - 180f * Time.deltaTime * speedModifier, chunkers.transform.localPosition.y - 280f * Time.deltaTime * speedModifier, chunkers.transform.localPosition.z);
					}
					else
					{
						chunkers.transform.localPosition = new Vector3(chunkers.transform.localPosition.x - 10f * Time.deltaTime * speedModifier, chunkers.transform.localPosition.y - 280f * Time.deltaTime * speedModifier, chunkers.transform.localPosition.z);
					}
				}
			}
			else
			{
				// During quick-shoot everything crawls at 6 per second; the dead chunkers' slide
				// and fall here are not scaled by speedModifier.
				if(chunkers.GetComponent<EnemyScript>().isDead == false)
				{
					chunkers.transform.localPosition = new Vector3(chunkers.transform.localPosition.x - 6f * Time.deltaTime * speedModifier, chunkers.transform.localPosition.y, chunkers.transform.localPosition.z);
				}
				else
				{
					chunkers.transform.localPosition = new Vector3(chunkers.transform.localPosition.x - 6f * Time.deltaTime, chunkers.transform.localPosition.y - 80f * Time.deltaTime, chunkers.transform.localPosition.z);
				}
			}
			
			// The -275 test comes first, so a chunkers that jumps from right of -225 to left of
			// -275 in a single frame deals its hit without ever switching to the puke animation.
			if(chunkers.transform.localPosition.x < -275f)
			{
				// hasDamagedPlayer limits each chunkers to one hit; a dead chunkers or an active
				// rocket pig deals none.
				if(chunkers.GetComponent<EnemyScript>().hasDamagedPlayer == false && rocketPigActivatedCounter < 0 && chunkers.GetComponent<EnemyScript>().isDead == false)
				{
					// hurtTimer is only restarted when it has run out, so a second hit while it is
					// running neither extends it nor resets secondsWOGettingHit.
					if(this.hurtTimer == 0f)
					{
						this.hurtTimer = 1f;
						this.secondsWOGettingHit = 0;
					}
					
					chunkers.GetComponent<EnemyScript>().hasDamagedPlayer = true;
					
					changeSpeedModifier -= 0.06f;
				}
			}
			else if(chunkers.transform.localPosition.x < -225f)
			{
				// chunkersState below 1 makes the puke switch happen once; it is set to 1 before
				// the animator and sound change so later frames skip this block.
				if(rocketPigActivatedCounter < 0 && chunkers.GetComponent<EnemyScript>().isDead == false && chunkers.GetComponent<EnemyScript>().chunkersState < 1)
				{
					chunkers.GetComponent<EnemyScript>().chunkersState = 1;
					chunkers.transform.Find("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_puke;

					if(GlobalsScript.SFXOff == false)
					{
						// The integer Range excludes its upper bound, so randomSound is 0, 1 or 2
						// and each of the three sounds is picked with equal chance.
						int randomSound = UnityEngine.Random.Range(0,3);
					
						if(randomSound == 0)
						{
							GlobalsScript.audio.PlayOneShot(GlobalsScript.Chunkers1Sound);
						}
						else if(randomSound == 1)
						{
							GlobalsScript.audio.PlayOneShot(GlobalsScript.Chunkers2Sound);
						}
						else if(randomSound == 2)
						{
							GlobalsScript.audio.PlayOneShot(GlobalsScript.Chunkers3Sound);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Only culls the eyebro group and checks its two children for contact; positions are not
	/// changed here.
	/// </summary>
	private void MoveEyebros(GameObject theEyebro)
	{
		// The cull bound goes through GlobalsScript.iPositionX, while the contact threshold below
		// is a raw world x of -190.
		if(theEyebro.transform.position.x < GlobalsScript.iPositionX(-25f))
		{
			theEyebro.SetActive(false);
		}
		else if(this.hitWall == false)
		{
			GameObject eyebro1 = theEyebro.transform.Find("eyebro1").gameObject;
			// Each child is checked on its own, so both eyebros of one group can hit the player,
			// one hit apiece, through a real collider overlap with bodySensor.
			if(eyebro1.transform.position.x < -190f)
			{
				if(eyebro1.GetComponent<EnemyScript>().hasDamagedPlayer == false && eyebro1.GetComponent<EnemyScript>().isDead == false && rocketPigActivatedCounter < 0)
				{
					bool hitPlayer = eyebro1.collider2D.bounds.Intersects(this.bodySensor.collider2D.bounds);
	
					if(hitPlayer == true)
					{
						if(this.hurtTimer == 0f)
						{
							this.hurtTimer = 1f;
							this.secondsWOGettingHit = 0;
						}
						
						eyebro1.GetComponent<EnemyScript>().hasDamagedPlayer = true;
						
						changeSpeedModifier -= 0.06f;
					}
				}
			}
			
			GameObject eyebro2 = theEyebro.transform.Find("eyebro2").gameObject;
			if(eyebro2.transform.position.x < -190f)
			{
				if(eyebro2.GetComponent<EnemyScript>().hasDamagedPlayer == false && eyebro2.GetComponent<EnemyScript>().isDead == false && rocketPigActivatedCounter < 0)
				{
					bool hitPlayer = eyebro2.collider2D.bounds.Intersects(this.bodySensor.collider2D.bounds);
	
					if(hitPlayer == true)
					{
						if(this.hurtTimer == 0f)
						{
							this.hurtTimer = 1f;
							this.secondsWOGettingHit = 0;
						}
						
						eyebro2.GetComponent<EnemyScript>().hasDamagedPlayer = true;
						
						changeSpeedModifier -= 0.06f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Deactivates the whole volcano when its magma passes the left bound; magma is not moved here.
	/// </summary>
	private void MoveMagma(GameObject magma, GameObject volcano)
	{
		if(magma.transform.position.x < GlobalsScript.iPositionX(-25f))
		{
			volcano.SetActive(false);
		}
		else if(this.hitWall == false)
		{
			// There is no hasDamagedPlayer guard, so damage is continuous: changeSpeedModifier
			// falls 0.3 per second of overlap, e.g. 0.15 for half a second touching the magma.
			if(magma.transform.position.x < -190f)
			{
				if(magma.GetComponent<EnemyScript>().isDead == false && rocketPigActivatedCounter < 0)
				{
					bool hitPlayer = magma.collider2D.bounds.Intersects(this.bodySensor.collider2D.bounds);

					if(hitPlayer == true)
					{
						if(this.hurtTimer == 0f)
						{
							this.hurtTimer = 1f;
							this.secondsWOGettingHit = 0;
						}
						
						changeSpeedModifier -= 0.3f * Time.deltaTime;
					}
				}
			}
		}
	}

	private void MoveZap(GameObject zap)
	{
		if(zap.transform.position.x < GlobalsScript.iPositionX(-25f))
		{
			zap.SetActive(false);
		}
		else if(this.quickShootCounter == 0f)
		{
			// Zap moves at 240 per second scaled by speedModifier, faster than chunkers, and no
			// contact check is made for it here.
			zap.transform.position = new Vector3(zap.transform.position.x - 240f * Time.deltaTime * speedModifier, zap.transform.position.y, zap.transform.position.z);
			
			// Alpha rises 2 per second; from 0 it passes 210/255, about 0.82, after roughly 0.41 s
			// and is then snapped to 1, which ends the fade for good.
			if(zap.GetComponent<SpriteRenderer>().color.a < 210f/255f)	// Fade in
			{
				Color theColor = zap.GetComponent<SpriteRenderer>().color;
				theColor.a = Mathf.MoveTowards(theColor.a, 1f, Time.deltaTime * 2f);
				zap.GetComponent<SpriteRenderer>().color = theColor;
				if(zap.GetComponent<SpriteRenderer>().color.a >= 210f/255f)
				{
					zap.GetComponent<SpriteRenderer>().color = new Color(zap.GetComponent<SpriteRenderer>().color.r, zap.GetComponent<SpriteRenderer>().color.g, zap.GetComponent<SpriteRenderer>().color.b, 1f);
				}
			}
			
			// chunkersState is reused as a pulse phase: state 0 grows the scale 600 per second
			// until x reaches 125, then state 1 shrinks it 500 per second and clamps it at exactly
			// 100.
			if(zap.GetComponent<EnemyScript>().chunkersState == 0)
			{
				if(zap.transform.localScale.x < 125f)
				{
					// Starting from a scale of 100, the grow phase lasts about 25 / 600, roughly
					// 0.04 s, and the scale can overshoot 125 by one frame's step before the state
					// flips.
					zap.transform.localScale = new Vector3(zap.transform.localScale.x + 600f * Time.deltaTime, zap.transform.localScale.y + 600f * Time.deltaTime, zap.transform.localScale.z);
				
					if(zap.transform.localScale.x >= 125f)
					{
						zap.GetComponent<EnemyScript>().chunkersState = 1;
					}
				}
			}
			else if(zap.GetComponent<EnemyScript>().chunkersState == 1)
			{
				if(zap.transform.localScale.x > 100f)
				{
					zap.transform.localScale = new Vector3(zap.transform.localScale.x - 500f * Time.deltaTime, zap.transform.localScale.y - 500f * Time.deltaTime, zap.transform.localScale.z);
				
					if(zap.transform.localScale.x <= 100f)
					{
						zap.transform.localScale = new Vector3(100f, 100f, zap.transform.localScale.z);
					}
				}
			}
		}
		else
		{
			zap.transform.position = new Vector3(zap.transform.position.x - 6f * Time.deltaTime * speedModifier, zap.transform.position.y, zap.transform.position.z);
		}
	}
	
	/// <summary>
	/// The reticle only moves during quick-shoot, drifting down-left 6 units per second without
	/// speedModifier.
	/// </summary>
	private void MoveReticle(GameObject reticle)
	{
		if(this.quickShootCounter > 0f)
		{
			reticle.transform.position = new Vector3(reticle.transform.position.x - 6f * Time.deltaTime, reticle.transform.position.y - 6f * Time.deltaTime, reticle.transform.position.z);
		}
	}
	
	private void MoveFlicky(GameObject _flicky)
	{
		// All flicky logic runs only while quickShootCounter is zero, so during quick-shoot a
		// flicky stays frozen in place.
		if(quickShootCounter == 0f)
		{
			if(rocketPigActivatedCounter < 0)
			{
				// If flicky.x < 300 and isnt damaegd...
				if(_flicky.transform.position.x < GlobalsScript.iPositionX(300f) && _flicky.GetComponent<EnemyScript>().hasDamagedPlayer == false
				   && _flicky.GetComponent<EnemyScript>().flickyVector.x == 0f && _flicky.GetComponent<EnemyScript>().flickyVector.y == 0f)
				{	
					bool hitPlayer = _flicky.collider2D.bounds.Intersects(this.bodySensor.collider2D.bounds);
					
					if(hitPlayer == true)
					{
						changeSpeedModifier -= 0.07f;
						
						if(this.hurtTimer == 0f)
						{
							this.hurtTimer = 1f;
							this.secondsWOGettingHit = 0;
						}
						
						_flicky.GetComponent<EnemyScript>().hasDamagedPlayer = true;
					}
				}
			}
			else
			{
				// With the rocket pig active every flicky gets an x vector of 20, which the
				// flicked branch below turns into 8000 units per second to the right.
				_flicky.GetComponent<EnemyScript>().flickyVector = new Vector2(20f, _flicky.GetComponent<EnemyScript>().flickyVector.y);
			}
			
			// Once past any edge, an undamaged flicky either comes back as an angry flicky or is
			// hidden; one that has damaged the player is left to the leftward exit below.
			if(_flicky.transform.position.x > GlobalsScript.iPositionX(960f) || _flicky.transform.position.y > GlobalsScript.iPositionY(1280f) || _flicky.transform.position.y < -460f || _flicky.transform.position.x < -510f)
			{
				if(_flicky.GetComponent<EnemyScript>().hasDamagedPlayer == false)
				{
					// The angry variant needs state 0, distance of at least 3000, no rocket pig
					// and monsterDistance of at least 28; it resets animation, rotation and vector
					// but not position.
					if(_flicky.GetComponent<EnemyScript>().flickyState < 1 && this.distance >= 3000 && this.rocketPigActivatedCounter < 0 && monsterDistance >= 28f)
					{
						_flicky.GetComponent<EnemyScript>().flickyState = 1;
						_flicky.GetComponent<EnemyScript>().flickyFlicked = false;
						_flicky.transform.Find("flickyAnim").gameObject.GetComponent<Animator>().enabled = true;
						_flicky.transform.Find("flickyAnim").gameObject.GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.flicky2_anim;
						_flicky.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
						_flicky.GetComponent<EnemyScript>().flickyVector = new Vector2(0f,0f);		// Angry vector reset
					}
					else if(!(_flicky.GetComponent<EnemyScript>().flickyVector.x == 0f && _flicky.GetComponent<EnemyScript>().flickyVector.y == 0f) ||
					        monsterDistance < 28f)
					{
						_flicky.SetActive(false);
					}
				}
			}
			
			// When monsterDistance is below 28 and readyForModule5 is set, an unflicked, undamaged
			// flicky drifts up and right out of play instead of attacking.
			if(monsterDistance < 28f && readyForModule5 && _flicky.GetComponent<EnemyScript>().flickyFlicked == false && _flicky.GetComponent<EnemyScript>().hasDamagedPlayer == false)
			{
				_flicky.transform.position = new Vector3(_flicky.transform.position.x + 70f * Time.deltaTime * speedModifier, _flicky.transform.position.y + 50f * Time.deltaTime * speedModifier, _flicky.transform.position.z);
			}
			else if(_flicky.GetComponent<EnemyScript>().flickyVector.x == 0f && _flicky.GetComponent<EnemyScript>().flickyVector.y == 0f)
			{
				// Above iPositionY(300) the flicky zigzags down 50 per second between x 300 and
				// 650; flickySwerveRight belongs to GameScript, so all flickies share one swerve
				// direction.
				if(_flicky.transform.position.y > GlobalsScript.iPositionY(300f) && _flicky.GetComponent<EnemyScript>().beelineMode == false)
				{
					if(this.flickySwerveRight)
					{
						if(_flicky.transform.position.x < GlobalsScript.iPositionX(650f))
						{
							_flicky.transform.position = new Vector3(_flicky.transform.position.x + 70f * Time.deltaTime * speedModifier, _flicky.transform.position.y - 50f * Time.deltaTime * speedModifier, _flicky.transform.position.z);
						}
						else
						{
							flickySwerveRight = false;
						}
					}
					else
					{
						if(_flicky.transform.position.x > GlobalsScript.iPositionX(300f))
						{
							_flicky.transform.position = new Vector3(_flicky.transform.position.x - 70f * Time.deltaTime * speedModifier, _flicky.transform.position.y - 50f * Time.deltaTime * speedModifier, _flicky.transform.position.z);
						}
						else
						{
							flickySwerveRight = true;
						}
					}
				}
				else
				{
					if(_flicky.GetComponent<EnemyScript>().beelineMode == false)
					{
						// beelineMode is never cleared here, so once a flicky drops to y 300 it
						// stops swerving even if it climbs again.
						_flicky.GetComponent<EnemyScript>().beelineMode = true;
					}
					
					if(_flicky.GetComponent<EnemyScript>().hasDamagedPlayer == false)
					{
						float ySpeed;
						
						// Vertical homing has a 25-unit dead zone: a flicky more than 25 below the
						// cat rises 50 per second, more than 25 above it falls, and in between it
						// holds its height.
						if(this.cat.transform.position.y > _flicky.transform.position.y && (this.cat.transform.position.y - 25f) > _flicky.transform.position.y)
						{
							ySpeed = 50f;
						}
						else if(this.cat.transform.position.y < _flicky.transform.position.y && (this.cat.transform.position.y + 25f) < _flicky.transform.position.y)
						{
							ySpeed = -50f;
						}
						else
						{
							ySpeed = 0f;
						}
						
						// Horizontally it homes into the band between iPositionX(180) and
						// iPositionX(200) at 400 per second, a rate not scaled by speedModifier.
						if(_flicky.transform.position.x > GlobalsScript.iPositionX(200f))
						{
							_flicky.transform.position = new Vector3(_flicky.transform.position.x - 400f * Time.deltaTime, _flicky.transform.position.y + ySpeed * Time.deltaTime * speedModifier, _flicky.transform.position.z);
						}
						else if(_flicky.transform.position.x < GlobalsScript.iPositionX(180f))
						{
							_flicky.transform.position = new Vector3(_flicky.transform.position.x + 400f * Time.deltaTime, _flicky.transform.position.y + ySpeed * Time.deltaTime * speedModifier, _flicky.transform.position.z);
						}
						else
						{
							_flicky.transform.position = new Vector3(_flicky.transform.position.x, _flicky.transform.position.y + ySpeed * Time.deltaTime * speedModifier, _flicky.transform.position.z);
						}
					}
					else
					{
						// After hitting, the flicky flies left at 400 per second and is hidden
						// past x -640.
						_flicky.transform.position = new Vector3(_flicky.transform.position.x - 400f * Time.deltaTime, _flicky.transform.position.y, _flicky.transform.position.z);
						
						if(_flicky.transform.position.x < -640f)
						{
							_flicky.SetActive(false);
						}
					}
				}
			}
			else
			{
				// A flicked flicky travels along its vector at 400 units per second per vector
				// unit and spins 1000 degrees per second clockwise.
				_flicky.transform.position = new Vector3(_flicky.transform.position.x + _flicky.GetComponent<EnemyScript>().flickyVector.x * Time.deltaTime * 400f, _flicky.transform.position.y + _flicky.GetComponent<EnemyScript>().flickyVector.y * Time.deltaTime * 400f, _flicky.transform.position.z);
				
				_flicky.transform.localEulerAngles = new Vector3(_flicky.transform.localEulerAngles.x, _flicky.transform.localEulerAngles.y, _flicky.transform.localEulerAngles.z - 1000f * Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// whichType 1 moves at 900 × 2 = 1800 units per second and type 2 at 1400, neither scaled by
	/// speedModifier; other values of whichType do nothing.
	/// </summary>
	private void MovePigDash(GameObject theDash, int whichType)
	{
		if(whichType == 1)
		{
			if(this.hitWall == false && this.stunCounter == 0f)
			{
				// Quick-shoot cuts the speed to a tenth, e.g. 180 per second for type 1.
				if(this.quickShootCounter == 0f)
				{
					theDash.transform.position = new Vector3(theDash.transform.position.x - 900f * Time.deltaTime * 2f, theDash.transform.position.y, theDash.transform.position.z);
				}
				else
				{
					theDash.transform.position = new Vector3(theDash.transform.position.x - 90f * Time.deltaTime * 2f, theDash.transform.position.y, theDash.transform.position.z);
				}
			}
			else
			{
				// Hitting a wall or being stunned halves the speed, e.g. 900 × 0.5 × 2 = 900 units
				// per second for type 1, and this case also overrides any quick-shoot slowdown.
				theDash.transform.position = new Vector3(theDash.transform.position.x - 900f * 0.5f * Time.deltaTime * 2f, theDash.transform.position.y, theDash.transform.position.z);
			}
			
			if(theDash.transform.position.x < -640f)
			{
				theDash.SetActive(false);
			}
		}
		
		if(whichType == 2)
		{
			if(this.hitWall == false && this.stunCounter == 0f)
			{
				if(this.quickShootCounter == 0f)
				{
					theDash.transform.position = new Vector3(theDash.transform.position.x - 700f * Time.deltaTime * 2f, theDash.transform.position.y, theDash.transform.position.z);
				}
				else
				{
					theDash.transform.position = new Vector3(theDash.transform.position.x - 70f * Time.deltaTime * 2f, theDash.transform.position.y, theDash.transform.position.z);
				}
			}
			else
			{
				theDash.transform.position = new Vector3(theDash.transform.position.x - 700f * 0.5f * Time.deltaTime * 2f, theDash.transform.position.y, theDash.transform.position.z);
			}
			
			// As with type 1, the dash is hidden once it passes x -640.
			if(theDash.transform.position.x < -640f)
			{
				theDash.SetActive(false);
			}
		}
	}
}
