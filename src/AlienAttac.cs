using UnityEngine;

public class AlienAttac : MonoBehaviour {
	public AudioClip attackSound;
	
	void AttckSound(){
		if (attackSound) {
			AudioSource.PlayClipAtPoint (attackSound, transform.position);
		}
	}
	/// <summary>
	/// Plays the attack clip here whenever a Player-tagged collider enters; with no clip set it
	/// stays silent.
	/// </summary>
	void OnTriggerEnter2D(Collider2D target){
		if (target.gameObject.tag =="Player") {

			AttckSound();
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
