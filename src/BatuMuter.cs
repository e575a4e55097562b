/*
 * Counts frames in i. The stone named Batu destroys its parent once the player is more than 3
 * units to its right, or after 5000 frames.
 */
using UnityEngine;

public class BatuMuter : MonoBehaviour {
	private GameObject Player;
	
	int i;
	// Use this for initialization
	void Start () {
		Player = GameObject.Find ("Player 1");
	}
	
	// Update is called once per frame
	void Update () {
	
		i++;
		if (Player && name =="Batu") {
			if ( Player.transform.position.x-transform.position.x >3 ||  i > 5000 ) {
				Destroy(transform.parent.gameObject);
		
			}
		}
	}
	void OnCollisionEnter2D(Collision2D objek){
		// After 300 frames, hitting another object with the same name destroys the parent.
		// Touching TahanPlayer(Clone) destroys it at any time.
		if (i >300 &&name =="Batu" && objek.gameObject.name ==gameObject.name) {
			Destroy(transform.parent.gameObject);
		}
		if (objek.gameObject.name =="TahanPlayer(Clone)") {
			Destroy(transform.parent.gameObject);
		}
	}
}
