using UnityEngine;

public class ApiDapat : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed step per frame, so speed depends on frame rate: 0.009 units left per frame is
		// about 0.54 units per second at 60 fps.
		this.transform.Translate(-0.009f,0,0);
	}
}
