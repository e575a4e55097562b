using UnityEngine;

public class Bakar : MonoBehaviour {
	
	/// <summary>
	/// Moves 800 units to the right, then destroys the object at the end of the frame.
	/// </summary>
	public void Hilang(){
		transform.Translate (800,0,0);
		Destroy (gameObject);
	}
}
