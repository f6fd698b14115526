using UnityEngine;

public class MoreGamesEntryScript : MonoBehaviour {
	public string gameURL;
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Unity calls this when this object's collider is clicked; opens gameURL.
	/// </summary>
	void OnMouseDown() {
		Application.OpenURL(gameURL);	
	}
}
