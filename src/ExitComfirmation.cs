using UnityEngine;

/// <summary>
/// The menu's exit panel: it waits above the view until Turun brings it down.
/// </summary>
public class ExitComfirmation : MonoBehaviour {
	private static ExitComfirmation myInstance;
	private Vector3 posAtas;
	public static ExitComfirmation Instance {
		get {
			return myInstance;
		}
	}
	void Awake () {
		myInstance = this;
		posAtas = transform.position;
	}
	public void Turun(){
		transform.position = new Vector3(posAtas.x, Camera.main.transform.position.y, posAtas.z);
	}
	public void Naik(){
		transform.position = posAtas;
	}
}
