/*
 * Scrolls the background layers for a parallax effect and moves a moon that changes phase each
 * time it leaves the screen. UpdateScroll is the entry point and must be called from elsewhere
 * each frame, since Update is empty. It relies on Start having found every layer by its scene
 * name. Layers are either pairs that tile side by side or single objects; each moves left at
 * GlobalsScript.gameSpeed times its own speed factor and wraps back to the right once it leaves
 * the view.
 */
using UnityEngine;

public class ScrollObjects : MonoBehaviour {
	// Components
	GameObject camera;
	AcidObject acid_1;
	AcidObject acid_2;
	GameObject wisp_1;
	GameObject wisp_2;
	GameObject hill_1;
	GameObject hill_2;
	GameObject floor_1;
	GameObject floor_2;
	GameObject floorback_1;
	GameObject floorback_2;
	GameObject mountain_1;
	GameObject mountain_2;
	GameObject mountain_3;
	GameObject building_1;
	GameObject building_2;
	GameObject back1_1;
	GameObject back1_2;
	GameObject back2_1;
	GameObject back2_2;
	GameObject cloud_1;
	GameObject cloud_2;
	GameObject moon;
	
	/// <summary>
	/// Phase counter cycling 0 to 3; it starts at 0, so the first wrap shows Moon02.
	/// </summary>
	int moonState;
	
	/// <summary>
	/// Scratch vector shared by both MoveRepeater overloads; its axes are set before each
	/// assignment that uses it.
	/// </summary>
	Vector3 MoveRepeater_position = new Vector3(0.0f, 0.0f, 0.0f);
	
	
	bool acidUp;
	
	void Awake() {

		acidUp = false;
		
	}	

	// Use this for initialization
	void Start () {
		// init the components
		camera 		= GameObject.Find("Main Camera");
		
		wisp_1 		= GameObject.Find("wisp_1");
		wisp_2 		= GameObject.Find("wisp_2");		
		
		hill_1 		= GameObject.Find("hill_1");
		hill_2 		= GameObject.Find("hill_2");
		
		floor_1 	= GameObject.Find("floor_1");
		floor_2 	= GameObject.Find("floor_2");
		
		floorback_1 = GameObject.Find("floorback_1");
		floorback_2 = GameObject.Find("floorback_2");

		back1_1 	= GameObject.Find("back1_1");
		back1_2 	= GameObject.Find("back1_2");
		
		back2_1 	= GameObject.Find("back2_1");
		back2_2 	= GameObject.Find("back2_2");
		
		cloud_1 	= GameObject.Find("cloud_1");
		cloud_2 	= GameObject.Find("cloud_2");
				
		mountain_1	= GameObject.Find("mountain1");
		mountain_2	= GameObject.Find("mountain2");
		mountain_3	= GameObject.Find("mountain3");
	
		building_1	= GameObject.Find("station");
		building_2	= GameObject.Find("station_blk");
		
		moon		= GameObject.Find ("moon");
				
	}
	
	// Update is called once per frame
	void Update () {
	}
		
	
	public void UpdateScroll() {
		// Wisps and clouds drift in both branches; the ground, hills, back layers, mountains and
		// buildings stand still while dead or before the cutscene ends.
		if (GlobalsScript.isDead || !GlobalsScript.cutSceneFinished) {
			MoveRepeater(wisp_1, wisp_2, 10);
			MoveRepeater(cloud_1, 	60);
			MoveRepeater(cloud_2, 	40);
		}
		else {

			MoveRepeater(wisp_1, wisp_2, 10);
			MoveRepeater(hill_1, hill_2, 2);
			MoveRepeater(floorback_1, floorback_2, 8);
			MoveRepeater(back1_1, back1_2, 0.8f);
			MoveRepeater(back2_1, back2_2, 0.4f);
			MoveRepeater(cloud_1, 	60);
			MoveRepeater(cloud_2, 	40);
			MoveRepeater(mountain_1, 4);
			MoveRepeater(mountain_2, 5);
			MoveRepeater(mountain_3, 6);
			MoveRepeater(building_1, 6);
			MoveRepeater(building_2, 2.5f);
		}
		
		// When the moon drops below the visible area it restarts upright and advances one phase.
		// The pass that brings back Moon01 starts from a different point.
		if (moon.transform.localPosition.y < -GlobalsScript.screenOffset.y) {
			moon.transform.localRotation = Quaternion.Euler(0,0,0);
			// moonState still holds the old phase here, so 3 means this pass will wrap around to
			// Moon01.
			if (moonState == 3) {
				moon.transform.localPosition = new Vector3(-641, 270, moon.transform.localPosition.z);	
			} else {
			    moon.transform.localPosition = new Vector3(-617, 242, moon.transform.localPosition.z);
			}
			
			moonState++;
				

			if (moonState == 1) {
				moon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.Moon02_Sprite;
			} else if (moonState == 2) {
				moon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.Moon03_Sprite;
			} else if (moonState == 3){
				moon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.Moon04_Sprite;	
			} else if (moonState == 4){
				moon.GetComponent<SpriteRenderer>().sprite = GlobalsScript.Moon01_Sprite;
				moonState = 0;
			}
			
				
		} else {
			// Between wraps the moon drifts 10 units per second right and down, unaffected by
			// gameSpeed, and spins at -10 degrees per second about z only in phase 2, while
			// showing Moon03.
			moon.transform.localPosition = new Vector3(moon.transform.localPosition.x + (Time.deltaTime*10), moon.transform.localPosition.y - (Time.deltaTime*10), moon.transform.localPosition.z);
			if (moonState == 2) {
				moon.transform.Rotate(0, 0, -10 * Time.deltaTime);
			}
		}
	}
	
	/// <summary>
	/// The member further left leads: it moves by gameSpeed * speed * deltaTime, and the other is
	/// placed one rendered width to its right, so the two tile without a gap. For example, if
	/// gameSpeed were 1 with a 0.02 s frame, speed 10 moves the leader 0.2 units.
	/// </summary>
	void MoveRepeater(GameObject repeater_1, GameObject repeater_2, float speed) {
		if (repeater_1.transform.position.x < repeater_2.transform.position.x) {
			MoveRepeater_position.x = repeater_1.transform.position.x - GlobalsScript.gameSpeed * speed * Time.deltaTime;
			MoveRepeater_position.y = repeater_1.transform.position.y;
			MoveRepeater_position.z = repeater_1.transform.position.z;
			repeater_1.transform.position = MoveRepeater_position;
			
			MoveRepeater_position.x = repeater_1.transform.position.x + repeater_1.renderer.bounds.size.x;
			MoveRepeater_position.y = repeater_1.transform.position.y;
			MoveRepeater_position.z = repeater_2.transform.position.z;
			repeater_2.transform.position = MoveRepeater_position;
		} else {
			repeater_2.transform.position = new Vector3(repeater_2.transform.position.x - GlobalsScript.gameSpeed * speed * Time.deltaTime, repeater_2.transform.position.y, repeater_2.transform.position.z);
			repeater_1.transform.position = new Vector3(repeater_2.transform.position.x + repeater_2.renderer.bounds.size.x, repeater_2.transform.position.y, repeater_1.transform.position.z);
		}
		// Wraps an object once its x plus half its width passes left of -screenOffset.x, moving it
		// to 640 plus half its width; it then lies right of its partner, so the partner leads from
		// the next frame.
		if (repeater_1.transform.position.x + repeater_1.renderer.bounds.size.x*0.5f < -GlobalsScript.screenOffset.x) {
			repeater_1.transform.position = new Vector3(640+repeater_1.renderer.bounds.size.x*0.5f, repeater_1.transform.position.y, repeater_1.transform.position.z);
		}
		
		
		
		if (repeater_2.transform.position.x + repeater_2.renderer.bounds.size.x*0.5f < -GlobalsScript.screenOffset.x) {
			repeater_2.transform.position = new Vector3(640+repeater_2.renderer.bounds.size.x*0.5f, repeater_2.transform.position.y, repeater_2.transform.position.z);
		}
		
		
	}
	
	/// <summary>
	/// A single object moves and wraps the same way, with no partner placed beside it.
	/// </summary>
	void MoveRepeater(GameObject repeater_1, float speed) {
		MoveRepeater_position.x = repeater_1.transform.position.x - GlobalsScript.gameSpeed * speed * Time.deltaTime;
		MoveRepeater_position.y = repeater_1.transform.position.y;
		MoveRepeater_position.z = repeater_1.transform.position.z;
		repeater_1.transform.position = MoveRepeater_position;
		
		
		if (repeater_1.transform.position.x + repeater_1.renderer.bounds.size.x*0.5f < -GlobalsScript.screenOffset.x) {
			MoveRepeater_position.x = 640+repeater_1.renderer.bounds.size.x*0.5f;
			MoveRepeater_position.y = repeater_1.transform.position.y;
			MoveRepeater_position.z = repeater_1.transform.position.z;
			repeater_1.transform.position = MoveRepeater_position;
		}
		
	}
}
