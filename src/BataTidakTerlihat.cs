using UnityEngine;

public class BataTidakTerlihat : MonoBehaviour {
	public Sprite batu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
	/// <summary>
	/// Swaps in the batu sprite when a Player-tagged object collides; nothing here swaps it back.
	/// </summary>
	void OnCollisionEnter2D(Collision2D target){
		if(target.gameObject.tag =="Player"){
					GetComponent<SpriteRenderer>().sprite =batu as Sprite;
									
					}
		}
}
