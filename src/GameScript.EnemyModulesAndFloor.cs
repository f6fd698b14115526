/*
 * Builds the next floor segment and fills it with enemies taken from fixed pools of scene objects.
 * Each module first calls setupFloor, choosing floor 1 when currentFloor is floor_2 and floor 2
 * otherwise; setupFloor activates that floor at currentFloorTail and rolls its props. The module
 * then takes an inactive pooled enemy, clears its EnemyScript flags and positions it at an offset
 * from currentFloorTail, so setupFloor must run first. Enemy counts grow with distance, and
 * tutorialState or tutorial2JumpCounter can force a fixed layout. State shared across calls is
 * currentFloor, currentFloorTail, distance, tutorialState and the pooled GameObjects.
 */
using System;
using UnityEngine;

public partial class GameScript : MonoBehaviour
{
	/// <summary>
	/// Places a run of ground guys on the new floor. The lead is groundGuy1 (chain 1, followers
	/// groundGuy2 and 3) or groundGuy5 (chain 2, followers groundGuy6 and 7). Each follower is
	/// placed 150 or 400 units past the one before it.
	/// </summary>
	public void module8()
	{
		// Local y shared by every ground guy this method places.
		float groundGuyY = -100f;
		if (this.currentFloor == this.floor_2)
		{
			this.setupFloor(1);
		}
		else
		{
			this.setupFloor(2);
		}
		// Stays 0 when both leads are already active. Then no lead is placed, the tutorial
		// follower is skipped, and the follower loop places nothing because every branch tests
		// chain 1 or 2, though its counter still advances.
		int chain = 0;
		// X of the most recently placed ground guy; each follower is positioned relative to it and
		// then overwrites it.
		float lastGroundGuyX = 0f;
		// A lead is only pulled from the pool while inactive, so an enemy still in play is not
		// moved.
		if (!this.groundGuy1.activeInHierarchy)
		{
			// Clearing isDead, flubbyCleared and hasDamagedPlayer makes the reused object behave
			// like a fresh enemy.
			this.groundGuy1.GetComponent<EnemyScript>().isDead = false;
			this.groundGuy1.GetComponent<EnemyScript>().flubbyCleared = false;
			this.groundGuy1.SetActive(true);
			this.groundGuy1.GetComponent<EnemyScript>().hasDamagedPlayer = false;
			// Unity's integer Random.Range excludes its maximum, so the roll is 0 to 2 and the
			// offset is 25, 50 or 75.
			uint leadOffset = (uint)(UnityEngine.Random.Range(0, 3) * 25 + 25);
			if (leadOffset > 450u)
			{
				leadOffset = 450u;
			}
			// Example: tail 1000 and a roll of 1 give 1000 + 150 + 50 = 1200.
			this.groundGuy1.transform.localPosition = new Vector3(this.currentFloorTail + 150f + leadOffset, groundGuyY, this.groundGuy1.transform.localPosition.z);
			lastGroundGuyX = this.groundGuy1.transform.localPosition.x;
			chain = 1;
		}
		else if (!this.groundGuy5.activeInHierarchy)
		{
			// Same reset and placement as groundGuy1, but chain 2 sends the followers to
			// groundGuy6 and 7.
			this.groundGuy5.GetComponent<EnemyScript>().isDead = false;
			this.groundGuy5.GetComponent<EnemyScript>().flubbyCleared = false;
			this.groundGuy5.SetActive(true);
			this.groundGuy5.GetComponent<EnemyScript>().hasDamagedPlayer = false;
			uint leadOffset = (uint)(UnityEngine.Random.Range(0, 3) * 25 + 25);
			if (leadOffset > 450u)
			{
				leadOffset = 450u;
			}
			this.groundGuy5.transform.localPosition = new Vector3(this.currentFloorTail + 150f + leadOffset, groundGuyY, this.groundGuy5.transform.localPosition.z);
			lastGroundGuyX = this.groundGuy5.transform.localPosition.x;
			chain = 2;
		}
		// Distance below 500 gives no followers, 500 to 1749 gives one, and 1750 or more gives
		// two.
		uint followers = 0u;
		if (this.distance >= 1750)
		{
			followers = 2u;
		}
		else if (this.distance >= 500)
		{
			followers = 1u;
		}
		// Tutorial layout with fixed offsets from the tail: a flubby at +250 (y 85), a chunker at
		// +360 (y 235) and an extra ground guy at +350. The lead sits at +175 to +225, so these
		// come after it.
		if (this.tutorialState == TUTORIAL_THE_MORE_YOU_GET_HIT)
		{
			// Uses flubby1 and falls back to flubby2; if both are active, no flubby is added.
			if (!this.flubby1.activeInHierarchy)
			{
				this.flubby1.transform.localPosition = new Vector3(this.currentFloorTail + 250f, 85f, this.flubby1.transform.localPosition.z);
				this.flubby1.SetActive(true);
			}
			else if (!this.flubby2.activeInHierarchy)
			{
				this.flubby2.transform.localPosition = new Vector3(this.currentFloorTail + 250f, 85f, this.flubby2.transform.localPosition.z);
				this.flubby2.SetActive(true);
			}
			// A reused chunker gets the idle controller, chunkersState 0 and cleared flags before
			// it is activated.
			if (!this.chunkers1.activeInHierarchy)
			{
				this.chunkers1.transform.localPosition = new Vector3(this.currentFloorTail + 360f, 235f, this.chunkers1.transform.localPosition.z);
				// Finds the child named chunkersAnim and swaps its Animator to the idle
				// controller, so a reused chunker starts idle.
				this.chunkers1.transform.FindChild("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_idle;
				this.chunkers1.GetComponent<EnemyScript>().chunkersState = 0;
				this.chunkers1.GetComponent<EnemyScript>().hasDamagedPlayer = false;
				this.chunkers1.GetComponent<EnemyScript>().isDead = false;
				this.chunkers1.SetActive(true);
			}
			else if (!this.chunkers2.activeInHierarchy)
			{
				this.chunkers2.transform.localPosition = new Vector3(this.currentFloorTail + 360f, 235f, this.chunkers2.transform.localPosition.z);
				this.chunkers2.transform.FindChild("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_idle;
				this.chunkers2.GetComponent<EnemyScript>().chunkersState = 0;
				this.chunkers2.GetComponent<EnemyScript>().hasDamagedPlayer = false;
				this.chunkers2.GetComponent<EnemyScript>().isDead = false;
				this.chunkers2.SetActive(true);
			}
			// The follower is taken from the chain of the lead placed above, groundGuy6 or 7
			// for groundGuy5, so the two chains never share objects.
			if (chain == 2)
			{
				if (!this.groundGuy6.activeInHierarchy)
				{
					this.groundGuy6.GetComponent<EnemyScript>().isDead = false;
					this.groundGuy6.GetComponent<EnemyScript>().flubbyCleared = false;
					this.groundGuy6.SetActive(true);
					this.groundGuy6.GetComponent<EnemyScript>().hasDamagedPlayer = false;
					this.groundGuy6.transform.localPosition = new Vector3(this.currentFloorTail + 350f, groundGuyY, this.groundGuy6.transform.localPosition.z);
				}
				else if (!this.groundGuy7.activeInHierarchy)
				{
					this.groundGuy7.GetComponent<EnemyScript>().isDead = false;
					this.groundGuy7.GetComponent<EnemyScript>().flubbyCleared = false;
					this.groundGuy7.SetActive(true);
					this.groundGuy7.GetComponent<EnemyScript>().hasDamagedPlayer = false;
					this.groundGuy7.transform.localPosition = new Vector3(this.currentFloorTail + 350f, groundGuyY, this.groundGuy7.transform.localPosition.z);
				}
			}
			// Chain 1 takes its tutorial follower from groundGuy2, then groundGuy3, whichever is
			// inactive first.
			if (chain == 1)
			{
				if (!this.groundGuy2.activeInHierarchy)
				{
					this.groundGuy2.GetComponent<EnemyScript>().isDead = false;
					this.groundGuy2.GetComponent<EnemyScript>().flubbyCleared = false;
					this.groundGuy2.SetActive(true);
					this.groundGuy2.GetComponent<EnemyScript>().hasDamagedPlayer = false;
					this.groundGuy2.transform.localPosition = new Vector3(this.currentFloorTail + 350f, groundGuyY, this.groundGuy2.transform.localPosition.z);
				}
				else if (!this.groundGuy3.activeInHierarchy)
				{
					this.groundGuy3.GetComponent<EnemyScript>().isDead = false;
					this.groundGuy3.GetComponent<EnemyScript>().flubbyCleared = false;
					this.groundGuy3.SetActive(true);
					this.groundGuy3.GetComponent<EnemyScript>().hasDamagedPlayer = false;
					this.groundGuy3.transform.localPosition = new Vector3(this.currentFloorTail + 350f, groundGuyY, this.groundGuy3.transform.localPosition.z);
				}
			}
		}
		// Starts at 1, so the first follower may get the short gap. It reaches 2 only after a
		// short gap, which forces the next follower onto the long gap, so two 150 gaps never come
		// in a row.
		int shortGapCounter = 1;
		// The index picks the pool member: i = 0 is the chain's second object and i = 1 its third.
		for (uint i = 0u; i < followers; i++)
		{
			// A short gap came just before, so this follower takes the 400 gap.
			if (shortGapCounter == 2)
			{
				// Set to 0 so the increment at the end of the loop brings it back to 1 and the
				// next follower rolls again.
				shortGapCounter = 0;
				if (chain == 1)
				{
					if (i == 0u)
					{
						this.groundGuy2.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy2.GetComponent<EnemyScript>().flubbyCleared = false;
						// Example: a lead at 1200 puts this follower at 1600.
						this.groundGuy2.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy2.transform.localPosition.z);
						this.groundGuy2.SetActive(true);
						this.groundGuy2.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy2.transform.localPosition.x;
					}
					else if (i == 1u)
					{
						this.groundGuy3.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy3.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy3.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy3.transform.localPosition.z);
						this.groundGuy3.SetActive(true);
						this.groundGuy3.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy3.transform.localPosition.x;
					}
					else if (i == 2u)
					{
						this.groundGuy4.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy4.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy4.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy4.transform.localPosition.z);
						this.groundGuy4.SetActive(true);
						this.groundGuy4.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy4.transform.localPosition.x;
					}
				}
				else if (chain == 2)
				{
					if (i == 0u)
					{
						this.groundGuy6.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy6.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy6.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy6.transform.localPosition.z);
						this.groundGuy6.SetActive(true);
						this.groundGuy6.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy6.transform.localPosition.x;
					}
					else if (i == 1u)
					{
						this.groundGuy7.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy7.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy7.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy7.transform.localPosition.z);
						this.groundGuy7.SetActive(true);
						this.groundGuy7.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy7.transform.localPosition.x;
					}
					else if (i == 2u)
					{
						this.groundGuy8.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy8.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy8.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy8.transform.localPosition.z);
						this.groundGuy8.SetActive(true);
						this.groundGuy8.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy8.transform.localPosition.x;
					}
				}
			}
			else if (UnityEngine.Random.Range(0, 2) == 0)
			{
				// A 50% roll picks the short 150 gap. The counter is not reset here, so the
				// increment below makes it 2 and forces the next follower long.
				if (chain == 1)
				{
					if (i == 0u)
					{
						this.groundGuy2.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy2.GetComponent<EnemyScript>().flubbyCleared = false;
						// Example: a lead at 1200 puts this follower at 1350.
						this.groundGuy2.transform.localPosition = new Vector3(lastGroundGuyX + 150f, groundGuyY, this.groundGuy2.transform.localPosition.z);
						this.groundGuy2.SetActive(true);
						this.groundGuy2.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy2.transform.localPosition.x;
					}
					else if (i == 1u)
					{
						this.groundGuy3.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy3.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy3.transform.localPosition = new Vector3(lastGroundGuyX + 150f, groundGuyY, this.groundGuy3.transform.localPosition.z);
						this.groundGuy3.SetActive(true);
						this.groundGuy3.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy3.transform.localPosition.x;
					}
					else if (i == 2u)
					{
						this.groundGuy4.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy4.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy4.transform.localPosition = new Vector3(lastGroundGuyX + 150f, groundGuyY, this.groundGuy4.transform.localPosition.z);
						this.groundGuy4.SetActive(true);
						this.groundGuy4.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy4.transform.localPosition.x;
					}
				}
				else if (chain == 2)
				{
					if (i == 0u)
					{
						this.groundGuy6.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy6.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy6.transform.localPosition = new Vector3(lastGroundGuyX + 150f, groundGuyY, this.groundGuy6.transform.localPosition.z);
						this.groundGuy6.SetActive(true);
						this.groundGuy6.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy6.transform.localPosition.x;
					}
					else if (i == 1u)
					{
						this.groundGuy7.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy7.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy7.transform.localPosition = new Vector3(lastGroundGuyX + 150f, groundGuyY, this.groundGuy7.transform.localPosition.z);
						this.groundGuy7.SetActive(true);
						this.groundGuy7.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy7.transform.localPosition.x;
					}
					else if (i == 2u)
					{
						this.groundGuy8.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy8.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy8.transform.localPosition = new Vector3(lastGroundGuyX + 150f, groundGuyY, this.groundGuy8.transform.localPosition.z);
						this.groundGuy8.SetActive(true);
						this.groundGuy8.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy8.transform.localPosition.x;
					}
				}
			}
			else
			{
				// The other half of the roll gives the 400 gap.
				if (chain == 1)
				{
					if (i == 0u)
					{
						this.groundGuy2.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy2.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy2.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy2.transform.localPosition.z);
						this.groundGuy2.SetActive(true);
						this.groundGuy2.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy2.transform.localPosition.x;
					}
					else if (i == 1u)
					{
						this.groundGuy3.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy3.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy3.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy3.transform.localPosition.z);
						this.groundGuy3.SetActive(true);
						this.groundGuy3.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy3.transform.localPosition.x;
					}
					else if (i == 2u)
					{
						this.groundGuy4.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy4.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy4.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy4.transform.localPosition.z);
						this.groundGuy4.SetActive(true);
						this.groundGuy4.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy4.transform.localPosition.x;
					}
				}
				else if (chain == 2)
				{
					if (i == 0u)
					{
						this.groundGuy6.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy6.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy6.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy6.transform.localPosition.z);
						this.groundGuy6.SetActive(true);
						this.groundGuy6.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy6.transform.localPosition.x;
					}
					else if (i == 1u)
					{
						this.groundGuy7.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy7.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy7.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy7.transform.localPosition.z);
						this.groundGuy7.SetActive(true);
						this.groundGuy7.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy7.transform.localPosition.x;
					}
					else if (i == 2u)
					{
						this.groundGuy8.GetComponent<EnemyScript>().isDead = false;
						this.groundGuy8.GetComponent<EnemyScript>().flubbyCleared = false;
						this.groundGuy8.transform.localPosition = new Vector3(lastGroundGuyX + 400f, groundGuyY, this.groundGuy8.transform.localPosition.z);
						this.groundGuy8.SetActive(true);
						this.groundGuy8.GetComponent<EnemyScript>().hasDamagedPlayer = false;
						lastGroundGuyX = this.groundGuy8.transform.localPosition.x;
					}
				}
				// Resets so the end-of-loop increment returns the counter to 1 and leaves the next
				// follower free to roll.
				shortGapCounter = 0;
			}
			// Trace with two followers and a lead at 1200: i = 0 rolls short and lands at 1350
			// with the counter at 2; i = 1 is forced long and lands at 1750.
			shortGapCounter++;
		}
	}

	/// <summary>
	/// Places a chunker lead 600 units past the floor tail, using chunkers1 or chunkers5. Up to two
	/// followers are added at steps of 280, the count depending on distance.
	/// </summary>
	public void module9()
	{
		// The same y that module8 uses for its tutorial chunker.
		float chunkersY = 235f;
		if (this.currentFloor == this.floor_2)
		{
			this.setupFloor(1);
		}
		else
		{
			this.setupFloor(2);
		}
		// X of the last chunker placed; each follower goes 280 past it.
		float lastChunkersX = 0f;
		if (!this.chunkers1.activeInHierarchy)
		{
			this.chunkers1.SetActive(true);
			// Example: tail 1000 puts the lead at 1600.
			this.chunkers1.transform.localPosition = new Vector3(this.currentFloorTail + 600f, chunkersY, this.chunkers1.transform.localPosition.z);
			// Swapping the child Animator to the idle controller and zeroing chunkersState keeps a
			// reused chunker from resuming an earlier state.
			this.chunkers1.transform.FindChild("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_idle;
			this.chunkers1.GetComponent<EnemyScript>().chunkersState = 0;
			this.chunkers1.GetComponent<EnemyScript>().hasDamagedPlayer = false;
			this.chunkers1.GetComponent<EnemyScript>().isDead = false;
			lastChunkersX = this.chunkers1.transform.localPosition.x;
			// The tap warning appears with the lead until chunkersTapWarningDone is set. Warning 1
			// goes with chunkers1 and warning 2 with chunkers5.
			if (!this.chunkersTapWarningDone)
			{
				this.chunkersTapWarning1.SetActive(true);
				this.chunkersTapWarning1.renderer.enabled = true;
				// Opaque white restores full visibility whatever alpha the warning was left with.
				this.chunkersTapWarning1.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
		else if (!this.chunkers5.activeInHierarchy)
		{
			// Same setup as chunkers1, using the second warning object.
			this.chunkers5.SetActive(true);
			this.chunkers5.transform.localPosition = new Vector3(this.currentFloorTail + 600f, chunkersY, this.chunkers5.transform.localPosition.z);
			this.chunkers5.transform.FindChild("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_idle;
			this.chunkers5.GetComponent<EnemyScript>().chunkersState = 0;
			this.chunkers5.GetComponent<EnemyScript>().hasDamagedPlayer = false;
			this.chunkers5.GetComponent<EnemyScript>().isDead = false;
			lastChunkersX = this.chunkers5.transform.localPosition.x;
			if (!this.chunkersTapWarningDone)
			{
				this.chunkersTapWarning2.SetActive(true);
				this.chunkersTapWarning2.renderer.enabled = true;
				this.chunkersTapWarning2.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
		uint gap = (uint)(UnityEngine.Random.Range(0, 8) * 50);
		if (gap > 450u)
		{
			gap = 450u;
		}
		uint followers = 0u;
		// Distance below 1500 gives no followers, 1500 to 2499 gives one, and 2500 or more gives
		// two.
		if (this.distance >= 2500)
		{
			followers = 2u;
		}
		else if (this.distance >= 1500)
		{
			followers = 1u;
		}
		if (followers > 2u)
		{
			followers = 2u;
		}
		for (uint i = 0u; i < followers; i++)
		{
			gap = (uint)(UnityEngine.Random.Range(0, 8) * 50);
			if (gap > 450u)
			{
				gap = 450u;
			}
			// Followers come from chunkers2, then chunkers3, whichever lead was used. Example: a
			// lead at 1600 puts them at 1880 and 2160.
			if (i == 0u)
			{
				this.chunkers2.SetActive(true);
				this.chunkers2.transform.localPosition = new Vector3(lastChunkersX + 280f, chunkersY, this.chunkers2.transform.localPosition.z);
				this.chunkers2.transform.FindChild("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_idle;
				this.chunkers2.GetComponent<EnemyScript>().chunkersState = 0;
				this.chunkers2.GetComponent<EnemyScript>().hasDamagedPlayer = false;
				this.chunkers2.GetComponent<EnemyScript>().isDead = false;
				lastChunkersX = this.chunkers2.transform.localPosition.x;
			}
			else if (i == 1u)
			{
				this.chunkers3.SetActive(true);
				this.chunkers3.transform.localPosition = new Vector3(lastChunkersX + 280f, chunkersY, this.chunkers3.transform.localPosition.z);
				this.chunkers3.transform.FindChild("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_idle;
				this.chunkers3.GetComponent<EnemyScript>().chunkersState = 0;
				this.chunkers3.GetComponent<EnemyScript>().hasDamagedPlayer = false;
				this.chunkers3.GetComponent<EnemyScript>().isDead = false;
				lastChunkersX = this.chunkers3.transform.localPosition.x;
			}
			if (i == 2u)
			{
				this.chunkers4.SetActive(true);
				this.chunkers4.transform.localPosition = new Vector3(lastChunkersX + 280f, chunkersY, this.chunkers4.transform.localPosition.z);
				this.chunkers4.transform.FindChild("chunkersAnim").GetComponent<Animator>().runtimeAnimatorController = GlobalsScript.chunkers_idle;
				this.chunkers4.GetComponent<EnemyScript>().chunkersState = 0;
				this.chunkers4.GetComponent<EnemyScript>().hasDamagedPlayer = false;
				this.chunkers4.GetComponent<EnemyScript>().isDead = false;
				lastChunkersX = this.chunkers4.transform.localPosition.x;
			}
		}
	}

	/// <summary>
	/// Adds one hazard to the new floor: a volcano or a pair of eyebros, using the object that
	/// belongs to the floor just set up.
	/// </summary>
	public void module10()
	{
		// Records which floor was set up, so the hazard uses volcano1 or eyebros1 with floor 1 and
		// volcano2 or eyebros2 with floor 2.
		int newFloor = 0;
		if (this.currentFloor == this.floor_2)
		{
			this.setupFloor(1);
			newFloor = 1;
		}
		else
		{
			this.setupFloor(2);
			newFloor = 2;
		}
		// 0 selects a volcano and 1 selects eyebros, with equal chance.
		int hazard = UnityEngine.Random.Range(0, 2);
		// In this tutorial step, a jump counter of 1 forces a volcano and 2 forces eyebros; any
		// other counter value keeps the random pick.
		if (this.tutorialState == TUTORIAL_TAP_EITHER_BUTTON_TO_JUMP)
		{
			if (this.tutorial2JumpCounter == 1)
			{
				hazard = 0;
			}
			if (this.tutorial2JumpCounter == 2)
			{
				hazard = 1;
			}
		}
		// A volcano pick never falls through to eyebros: if that floor's volcano is still active,
		// nothing is added.
		if (hazard == 0)
		{
			if (!this.volcano1.activeInHierarchy && newFloor == 1)
			{
				this.volcano1.SetActive(true);
				// The EnemyScript flags are reset on the magma object, not on the volcano.
				this.magma1.GetComponent<EnemyScript>().isDead = false;
				this.magma1.GetComponent<EnemyScript>().flubbyCleared = false;
			}
			else if (!this.volcano2.activeInHierarchy && newFloor == 2)
			{
				this.volcano2.SetActive(true);
				this.magma2.GetComponent<EnemyScript>().isDead = false;
				this.magma2.GetComponent<EnemyScript>().flubbyCleared = false;
			}
		}
		else if (!this.eyebros1.activeInHierarchy && newFloor == 1)
		{
			// The eyebros parent has children found by name: eyebro1 gets isDead, flubbyCleared
			// and hasDamagedPlayer cleared, eyebro2 only hasDamagedPlayer. No position is set
			// here.
			this.eyebros1.SetActive(true);
			this.eyebros1.transform.Find("eyebro1").gameObject.GetComponent<EnemyScript>().isDead = false;
			this.eyebros1.transform.Find("eyebro1").gameObject.GetComponent<EnemyScript>().flubbyCleared = false;
			this.eyebros1.transform.Find("eyebro1").gameObject.GetComponent<EnemyScript>().hasDamagedPlayer = false;
			this.eyebros1.transform.Find("eyebro2").gameObject.GetComponent<EnemyScript>().hasDamagedPlayer = false;
		}
		else if (!this.eyebros2.activeInHierarchy && newFloor == 2)
		{
			this.eyebros2.SetActive(true);
			this.eyebros2.transform.Find("eyebro1").gameObject.GetComponent<EnemyScript>().isDead = false;
			this.eyebros2.transform.Find("eyebro1").gameObject.GetComponent<EnemyScript>().flubbyCleared = false;
			this.eyebros2.transform.Find("eyebro1").gameObject.GetComponent<EnemyScript>().hasDamagedPlayer = false;
			this.eyebros2.transform.Find("eyebro2").gameObject.GetComponent<EnemyScript>().hasDamagedPlayer = false;
		}
	}

	/// <summary>
	/// Activates the floor object and prop set chosen by whichFloor and places the floor at
	/// currentFloorTail. It hides every prop, then rolls which props to show again. It reads
	/// currentFloorTail but does not change it.
	/// </summary>
	public void setupFloor(int whichFloor)
	{
		// Floor 1 objects are the defaults, so any whichFloor other than 2 uses the floor 1 set.
		GameObject floor = this.floor_1;
		GameObject groundstuffs = this.groundstuffs_1;
		GameObject crystal = this.crystal_1;
		GameObject boulder = this.boulder_1;
		GameObject grue = this.grue1;
		GameObject gap = this.gap1;
		if (whichFloor == 1)
		{
			floor = this.floor_1;
			groundstuffs = this.groundstuffs_1;
			crystal = this.crystal_1;
			boulder = this.boulder_1;
			grue = this.grue1;
			gap = this.gap1;
		}
		else if (whichFloor == 2)
		{
			floor = this.floor_2;
			groundstuffs = this.groundstuffs_2;
			crystal = this.crystal_2;
			boulder = this.boulder_2;
			grue = this.grue2;
			gap = this.gap2;
		}
		// Hiding the grue and every prop first keeps nothing from the floor's earlier use on
		// screen.
		grue.SetActive(false);
		floor.SetActive(true);
		// Puts the floor's x at the tail plus half its rendered width. Example: tail 1000 and
		// width 800 give 1400.
		floor.transform.localPosition = new Vector3(this.currentFloorTail + floor.renderer.bounds.size.x / 2f, floor.transform.localPosition.y, floor.transform.localPosition.z);
		groundstuffs.SetActive(false);
		crystal.SetActive(false);
		boulder.SetActive(false);
		// The gap object is hidden here and this method never shows it again.
		gap.SetActive(false);
		uint propSkip = 0u;
		// In any tutorial state below TUTORIAL_SKIP, propSkip becomes nonzero and the groundstuffs
		// prop stays hidden.
		if (this.tutorialState < TUTORIAL_SKIP)
		{
			propSkip = 3u;
		}
		if (propSkip == 0u)
		{
			// The selector is fixed at zero, so the copterbones sprite is always shown at the
			// prop's local origin.
			uint num2 = 0u;
			switch (num2)
			{
			case 0u:
				groundstuffs.GetComponent<SpriteRenderer>().sprite = GlobalsScript.copterbones_Sprite;
				groundstuffs.transform.localPosition = new Vector3(0f, 0f, groundstuffs.transform.localPosition.z);
				break;
			case 1u:
				groundstuffs.GetComponent<SpriteRenderer>().sprite = GlobalsScript.dino_Sprite;
				groundstuffs.transform.localPosition = new Vector3(0f, -1f, groundstuffs.transform.localPosition.z);
				break;
			case 2u:
				groundstuffs.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rockLrg_Sprite;
				groundstuffs.transform.localPosition = new Vector3(0f, 0f, groundstuffs.transform.localPosition.z);
				break;
			case 3u:
				groundstuffs.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rockMed_Sprite;
				groundstuffs.transform.localPosition = new Vector3(0f, 0f, groundstuffs.transform.localPosition.z);
				break;
			case 4u:
				groundstuffs.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rockSm_Sprite;
				groundstuffs.transform.localPosition = new Vector3(0f, 0f, groundstuffs.transform.localPosition.z);
				break;
			case 5u:
				groundstuffs.GetComponent<SpriteRenderer>().sprite = GlobalsScript.rockSm_Sprite;
				groundstuffs.transform.localPosition = new Vector3(0f, 0f, groundstuffs.transform.localPosition.z);
				break;
			}
			groundstuffs.SetActive(true);
			if (num2 == 5u && !grue.activeInHierarchy)
			{
				uint num3 = 0u;
				if (num3 == 0u)
				{
					grue.transform.localPosition = new Vector3(1.15f, 0f, grue.transform.localPosition.z);
					grue.SetActive(true);
					groundstuffs.SetActive(false);
				}
			}
		}
		// The crystal shows on a roll of 0 out of 0 to 4, a 1-in-5 chance.
		uint roll = (uint)UnityEngine.Random.Range(0, 5);
		if (this.tutorialState < TUTORIAL_SKIP)
		{
			// During the tutorial, 5 lies outside the roll's range, so the crystal never shows.
			roll = 5u;
		}
		if (roll == 0u)
		{
			crystal.transform.localPosition = new Vector3(2f, 1.8f, crystal.transform.localPosition.z);
			crystal.SetActive(true);
		}
		// The boulder roll is separate from the crystal roll, so both can appear; a roll of 3
		// gives the boulder a 1-in-5 chance.
		roll = (uint)UnityEngine.Random.Range(0, 5);
		if (this.tutorialState < TUTORIAL_SKIP)
		{
			roll = 5u;
		}
		if (roll == 3u)
		{
			// Within that, 1 in 20 uses boulders02 at y 1.13 and the rest use boulders01 at y
			// 1.25. Overall that is 1 in 100 and 19 in 100.
			uint boulderRoll = (uint)UnityEngine.Random.Range(0, 20);
			if (boulderRoll == 10u)
			{
				boulder.GetComponent<SpriteRenderer>().sprite = GlobalsScript.boulders02_Sprite;
				boulder.transform.localPosition = new Vector3(3f, 1.13f, boulder.transform.localPosition.z);
			}
			else
			{
				boulder.GetComponent<SpriteRenderer>().sprite = GlobalsScript.boulders01_Sprite;
				boulder.transform.localPosition = new Vector3(3f, 1.25f, boulder.transform.localPosition.z);
			}
			boulder.SetActive(true);
		}
	}
}
