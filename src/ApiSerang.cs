/*
 * Moves 0.012 units each frame: left when the player is to its left on the same whole-number row,
 * right otherwise. Its sprite flips on every trigger entry.
 */
using UnityEngine;

public class ApiSerang : MonoBehaviour {
	public GameObject targetPlayer;
	int y1;
	int y2;
	float distance=2;
		// Use this for initialization
	void Start () {
		targetPlayer = GameObject.Find ("Player 1");
	}
	
	// Update is called once per frame
	void Update () {
		
			// It only moves when timeScale is exactly 1, so a pause at 0 or any other time scale
			// freezes it.
			if (targetPlayer && Time.timeScale ==1) {
				// Both heights are cut toward zero after its own is lowered by 0.9503. For
				// example, 2.5 becomes 1, which matches a player at 1.8.
				y1= (int)(transform.position.y -0.9503);
				y2=(int)targetPlayer.transform.position.y;
				if (targetPlayer.transform.position.x <transform.position.x && y1 == y2) {
					transform.Translate (-0.012f,0,0);
				} else {
					transform.Translate(0.012f,0,0);
				}
			}
		
	
	}
	void OnTriggerEnter2D(Collider2D other){
		Debug.Log ("asd");
		transform.localScale = new Vector3 (-transform.localScale.x, transform.localScale.y,transform.localScale.z);
	}
	void OnTriggerStay2D(Collider2D other){
		;
	}
	void OnCollisionStay2D(Collision2D target){
		Debug.Log ("asd");
	}
}
