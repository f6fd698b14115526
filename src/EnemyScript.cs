using UnityEngine;

/// <summary>
/// Per-enemy state that GameScript keeps on each enemy object.
/// </summary>
public class EnemyScript : MonoBehaviour {
	public bool isDead;
	public bool hasDamagedPlayer;
	public bool flubbyCleared;
	// 1 once the flubby was slid under, 2 once it hit the hero unslid.
	public int hasSlid;
	public int chunkersState;
	public int flickyState;
	public bool flickyFlicked;
	public Vector2 flickyVector;
	public bool beelineMode;
	public float copterpopDropX;
}
