using UnityEngine;

public class ApiDapat1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Two objects with the same name destroy each other on contact.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other){
		if (other.name == this.gameObject.name) {
			Destroy(other.gameObject);
				Destroy(this.gameObject);
				}
	}
			
}
