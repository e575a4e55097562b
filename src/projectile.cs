using UnityEngine;

public class Projectile : MonoBehaviour {

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Destroyed only on hitting untagged objects; tagged objects do not stop it.
	/// </summary>
	void OnCollisionEnter2D(Collision2D target) {
		if(target.gameObject.tag == "Untagged"){
			Destroy(this.gameObject);	
		}
	} 
}
