/*
 * Repositions the Next and Back buttons vertically every frame. While Menumanager.Play is set they
 * sit 7 units below this object, otherwise 4 units below PlayButton, and their x and z are kept.
 */
using UnityEngine;

public class MapManager : MonoBehaviour {
	public Transform PlayButton;
	public Transform NextButton;
	public Transform BackButton;
	private Vector3 myPos;
	// Use this for initialization
	void Start () {
		myPos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(Menumanager.Play){
			// Only y changes: with this object at y 2, both buttons move to y -5.
			NextButton.transform.position = new Vector3 (NextButton.transform.position.x, gameObject.transform.position.y - 7, NextButton.transform.position.z);
			BackButton.transform.position = new Vector3 (BackButton.transform.position.x, gameObject.transform.position.y - 7, BackButton.transform.position.z);
		}else{
			NextButton.transform.position = new Vector3 (NextButton.transform.position.x, PlayButton.transform.position.y - 4, NextButton.transform.position.z);
			BackButton.transform.position = new Vector3 (BackButton.transform.position.x, PlayButton.transform.position.y - 4, BackButton.transform.position.z);
		}
	}
}
