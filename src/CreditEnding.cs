using UnityEngine;

public class CreditEnding : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any left click or first touch leaves the credits for build scene index 3.
		if (Input.GetMouseButtonDown (0)) {
		
			goToMenu();
		}
	}
	public void goToMenu()
	{
		Application.LoadLevel (3);
	}
}
