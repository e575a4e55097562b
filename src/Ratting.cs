using UnityEngine;

public class Ratting : MonoBehaviour {
	public Transform credit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Follows only the credit object's height; z is forced to 0.
		if(credit){
			transform.position = new Vector3(transform.position.x, credit.position.y,0);
		}
	
	}
}
