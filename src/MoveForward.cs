using UnityEngine;

public class MoveForward : MonoBehaviour {
	public float speed = 0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along x at localScale.x times speed; flipping scale reverses direction.
		rigidbody2D.velocity = new Vector2 (transform.localScale.x,0) * speed;
	
	}
}
