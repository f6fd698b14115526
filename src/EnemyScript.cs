using UnityEngine;

/// <summary>
/// Per-enemy state that GameScript keeps on each enemy object.
/// </summary>
public class EnemyScript : MonoBehaviour {
	public bool isDead;
	public bool hasDamagedPlayer;
	public bool flubbyCleared;
	// 1 once the flubby was jumped over, 2 once it was slid under.
	public int hasSlid;
	public int chunkersState;
	public int flickyState;
	public bool flickyFlicked;
	public Vector2 flickyVector;
	public bool beelineMode;
	public float copterpopDropX;
}
