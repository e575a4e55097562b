using UnityEngine;

/// <summary>
/// Blows the player apart once a life: the death is counted and the body parts are thrown from where it stood.
/// </summary>
public class Explode : MonoBehaviour {
	public BodyPart bodyPart;
	private int totalParts = 5;
	private bool meledak = false;
	private static Explode myInstance;
	public static Explode Instance {
		get {
			return myInstance;
		}
	}
	void Start () {
		myInstance = this;
	}
	public void OnExplode(string sebab){
		if(meledak){
			return;
		}
		meledak = true;
		LevelArea.dieCount++;
		for(int i=0;i<totalParts;i++){
			BodyPart part = Instantiate(bodyPart, transform.position, Quaternion.identity) as BodyPart;
			part.rigidbody2D.AddForce(new Vector2(Random.Range(-150f,150f), Random.Range(150f,300f)));
		}
		Destroy(gameObject);
	}
}
