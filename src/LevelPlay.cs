/*
 * Reacts to mouse releases by name from HandleInput.inputObject. "Play" hides the play button and
 * reveals one level object chosen from the saved "Level" preference, and "level1" to "level4" load
 * scenes 1 to 4. The preference is read once in Start.
 */
using UnityEngine;

public class LevelPlay : MonoBehaviour {
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject playButton;
	private int levelFinish;
	private LevelPlay levelPlay;
	// Use this for initialization
	void Start () {
		levelFinish = PlayerPrefs.GetInt("Level");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			switch(HandleInput.inputObject("object", "up")){
				case ("Play"):
				LoadLevel();
				playButton.SetActive(false);
				break;
				case ("level1"):
				Application.LoadLevel(1);
				break;
				case ("level2"):
				Application.LoadLevel(2);
				break;
				case ("level3"):
				Application.LoadLevel(3);
				break;
				case ("level4"):
				Application.LoadLevel(4);
				break;
			}
		}
	}
	/// <summary>
	/// Only one object is activated. A stored value of 2 shows level3, and values outside 0 to 3
	/// show none.
	/// </summary>
	private void LoadLevel(){
		switch(levelFinish){
			case 0:
				level1.SetActive(true);
				break;
			case 1:
				level2.SetActive(true);
				break;
			case 2:
				level3.SetActive(true);
				break;
			case 3:
				level4.SetActive(true);
				break;	
		}
	}
}
