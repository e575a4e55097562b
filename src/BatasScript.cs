using UnityEngine;

public class BatasScript : MonoBehaviour {
	
	public Transform Follow;

	// Update is called once per frame
	void Update () {
		if(Follow!=null){
		
		// Tracks only the target's y; x stays put and z is forced to 0.
		transform.position = new Vector3(transform.position.x,Follow.position.y,0);
		}
	}
}
