using UnityEngine;

public class BodyPart : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	Color start;
	Color end;
	float t;
	// Use this for initialization
	void Start () {

		spriteRenderer = GetComponent<SpriteRenderer>();

		start = spriteRenderer.color;
		end = new Color(start.r, start.g, start.b, 0);
	}

	// Update is called once per frame
	void Update () {
		// Alpha fades to zero over 2 seconds, when t/2 reaches 1, and the object is then
		// destroyed.
		t +=Time.deltaTime;
		renderer.material.color = Color.Lerp(start, end, t/2);
		if (renderer.material.color.a <= 0) {
			Destroy(gameObject);
		}
		
	}
}
