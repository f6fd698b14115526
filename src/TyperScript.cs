/*
 * Shows a target string and the player's typed text on two child TextMesh objects. Awake finds the
 * children, sets the target to "test" and clears the input. Callers change the text fields, then
 * call the matching Update method to display them.
 */
using UnityEngine;

public class TyperScript : MonoBehaviour {
	public GameObject toType;
	public GameObject playerInput;

	public string toTypeText;
	public string playerInputText;
	
	
	// Use this for initialization
	void Awake () {
		toType   = gameObject.transform.Find("ToType").gameObject;
		playerInput   = gameObject.transform.Find("PlayerInput").gameObject;

		toTypeText = "test";
		toType.GetComponent<TextMesh>().text = toTypeText;
		playerInput.GetComponent<TextMesh>().text = string.Empty;
	}	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void UpdatePlayerInput() {
		playerInput.GetComponent <TextMesh>().text = playerInputText;
	}
	public void UpdateToType() {
		toType.GetComponent<TextMesh>().text = toTypeText;
	}
	
	public void Reset(int whichModule) {
	}
}
