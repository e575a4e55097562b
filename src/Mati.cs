using UnityEngine;

public class Mati : MonoBehaviour {
	private float lifeTime = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Destroys this object about one second after it appears.
		lifeTime -= Time.deltaTime;
		if(lifeTime < 0)
			Destroy(gameObject);
	}
}
