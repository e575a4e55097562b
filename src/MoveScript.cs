using UnityEngine;

public class MoveScript : MonoBehaviour {

	public float Xforce;
	public float Yforce;
	public float temp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			temp = Input.GetAxis("Horizontal");
			// Adds force every frame, so the push depends on frame rate.
			rigidbody2D.AddForce(new Vector2(Xforce * temp, 0));
	}
}
