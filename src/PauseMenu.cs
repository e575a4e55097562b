/*
 * Handles pause-menu presses read from HandleInput each frame. Quit, reload and resume call
 * LevelManager and then paused(). Music calls LevelArea.SetSound and redraws its sprite from
 * LevelArea.soundOn.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

	public GameObject music;
	public Sprite musicOff;
	public Sprite musicOn;
	// Use this for initialization
	void Start () {
		CheckSound();
	}
	private void CheckSound(){
			if(LevelArea.soundOn ){
				music.GetComponent<SpriteRenderer>().sprite = musicOn;	
			}
			else{
				music.GetComponent<SpriteRenderer>().sprite = musicOff;
			}
	}
	// Update is called once per frame
	void Update () {
		string input = HandleInput.inputObject("object", "down");
		switch(input){
			case("quit"):
				LevelManager.Instance.GoToMenu();
				LevelManager.Instance.paused();
				break;
			case("reload"):
				LevelManager.Instance.Restart();
				LevelManager.Instance.paused();
				break;
			case("music"):
				if(LevelArea.soundOn){
					LevelArea.SetSound();
				}
				else{
					LevelArea.SetSound();
				}
				CheckSound();
				break;
			case("resume"):
				LevelManager.Instance.paused();
				break;
		}
	}
}
