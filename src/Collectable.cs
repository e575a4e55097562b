using UnityEngine;

public class Collectable : MonoBehaviour {
	public AudioClip getScore;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only a Player-tagged trigger adds score, plays the clip and destroys the pickup.
	/// </summary>
	void OnTriggerEnter2D(Collider2D target){
		if(target.gameObject.tag =="Player"){
			Score.AddScore();
			AudioSource.PlayClipAtPoint(getScore,transform.position);
			Destroy(gameObject);
		}
	}
}
