/*
 * Sets up one obstacle from its child parts (spike, top, acid and two covers) according to a
 * module number, and reports whether any hazard part is showing. Start must run first, because it
 * finds the parts by child name and looks up the globals object. Reset then hides every part and
 * parks the root at x = 760 - screenOffset.x. It then turns on and places only the parts the
 * module needs, records the module in whichType and clears cantCollide.
 */
using UnityEngine;

public class ObstacleObject : MonoBehaviour {
	
	/// <summary>
	/// Scratch vector reused for every position write in Reset; all three axes are set before each
	/// assignment, so values from an earlier write don't carry over.
	/// </summary>
	Vector3 positionHolder = new Vector3(0.0f, 0.0f, 0.0f);

	// settables
	public bool cantCollide { get; set; }
	public int whichType { get; set; }
	
	// globals
	GlobalsScript globalsScript;
	
	// public keywords
	public Transform obstacle_spike;
	public Transform obstacle_top;
	public Transform obstacle_acid;
	public Transform stalagCover;
	public Transform acidCover;
	

	// Use this for initialization
	void Awake() {
	}
	/// <summary>
	/// Replaces any inspector assignment of the part fields with the children found by name; a
	/// missing child leaves its field null, and Reset and IsRendered then fail on it.
	/// </summary>
	void Start () {
		// init globals 
		globalsScript = GameObject.Find("GlobalsObject").GetComponent<GlobalsScript>();
		
		// init public keywords
		obstacle_spike = transform.Find("obstacle_spike");
		obstacle_top = transform.Find("obstacle_top");
		obstacle_acid = transform.Find("obstacle_acid");
		stalagCover = transform.Find("stalagCover");
		acidCover = transform.Find("acidCover");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// A module outside 0 to 2 leaves every part hidden and whichType unchanged.
	/// </summary>
	public void Reset(int whichModule) {
		obstacle_spike.renderer.enabled = false;
		obstacle_top.renderer.enabled = false;
		obstacle_acid.renderer.enabled = false;
		stalagCover.renderer.enabled   = false;
		acidCover.renderer.enabled     = false;
		
		// put it off into nowhere lang
		positionHolder.x = 760.0f - GlobalsScript.screenOffset.x;
		positionHolder.y = transform.position.y;
		positionHolder.z = transform.position.z;
		transform.position = positionHolder;

		cantCollide = false;
		
		if (whichModule == 0) {
			// Random.Range with int arguments excludes the upper bound, so this picks 0 to 4 and
			// howLow is one of 5, 55, 105, 155 or 205.
			int howLow = (int) 
						(
							50 * 
							Mathf.Floor(
								Random.Range(
									0,
									 5
								)
							)
							+5
						);
			positionHolder.x = obstacle_top.position.x;
			// Adds half the top's rendered height; for example howLow 55 and a 100-unit-tall
			// sprite give 55 + 340 + 50 - screenOffset.y.
			positionHolder.y = howLow 
							   + 340 
							   + ( obstacle_top.renderer.bounds.max.y - obstacle_top.renderer.bounds.min.y ) / 2  
							   - GlobalsScript.screenOffset.y;
			positionHolder.z = obstacle_top.position.z;
			obstacle_top.position = positionHolder;
			
			obstacle_top.renderer.enabled = true;
			
			positionHolder.x = obstacle_top.position.x;
			positionHolder.y = -530;
			positionHolder.z = acidCover.position.z;
			acidCover.position = positionHolder;
			
			acidCover.renderer.enabled = true;
			
			
			positionHolder.x = obstacle_spike.position.x;
			// The spike stays a fixed 800 units below the top piece, so it follows the random
			// height chosen above.
			positionHolder.y = obstacle_top.position.y - 800;
			positionHolder.z = obstacle_spike.position.z;
			obstacle_spike.position = positionHolder;
			
			
			obstacle_spike.renderer.enabled = true;
			
			
			positionHolder.x = obstacle_top.position.x;
			positionHolder.y = stalagCover.position.y;
			positionHolder.z = stalagCover.position.z;
			stalagCover.position = positionHolder;
			
			stalagCover.renderer.enabled = true;
			
			
			
			
			
			whichType = 0;
		}
		// The spike sits at a fixed height with only the stalactite cover; the top and the acid
		// stay hidden.
		if (whichModule == 1) {
			
			
			
			
			positionHolder.x = obstacle_spike.position.x;
			positionHolder.y = 670 - GlobalsScript.screenOffset.y;
			positionHolder.z = obstacle_spike.position.z;
			obstacle_spike.position = positionHolder;
			
			
			obstacle_spike.renderer.enabled = true;
			
			
			
			positionHolder.x = obstacle_top.position.x;
			positionHolder.y = stalagCover.position.y;
			positionHolder.z = stalagCover.position.z;
			stalagCover.position = positionHolder;
			
			stalagCover.renderer.enabled = true;
			
			
			whichType = 1;
		}
		if (whichModule == 2) {

			obstacle_acid.renderer.enabled = true;
			
			positionHolder.x = obstacle_top.position.x;
			positionHolder.y = -500;
			positionHolder.z = acidCover.position.z;
			acidCover.position = positionHolder;
			
			acidCover.renderer.enabled = true;			
			
			whichType = 2;
		}
		
	}
	/// <summary>
	/// Only the three hazard parts count; the two covers alone do not make the obstacle rendered.
	/// </summary>
	public bool IsRendered() {
		return (
			obstacle_spike.renderer.enabled ||
			obstacle_top.renderer.enabled 	||
			obstacle_acid.renderer.enabled 
		) ? true : false;
		
	}
}
