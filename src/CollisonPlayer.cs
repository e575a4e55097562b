/*
 * Touching Atas moves Batas 10 units right, and Bawah moves it 10 left. atas is hidden once an
 * Atas lies beyond the level's column count plus one, and Bawah shows it again.
 */
using UnityEngine;

public class CollisonPlayer : MonoBehaviour {
	public GameObject Batas;
	public GameObject atas;
	float batasBawah;
	int arrayLength;
	// Use this for initialization
	void Start () {
		// The size of Area1's second dimension, e.g. 40 for an [h,40] array.
		arrayLength = LevelArea.Area1.GetUpperBound (1) + 1;
	}
	
	
	void OnTriggerEnter2D(Collider2D target){
		if (target.gameObject.name =="Atas") {
			Batas.transform.Translate(10,0,0);
			if (target.gameObject.transform.position.x> arrayLength+1) {
				atas.SetActive(false);
			}
		} if (target.gameObject.name =="Bawah") {
			Batas.transform.Translate(-10,0,0); 
			if(!atas.active){
				atas.SetActive(true);
			}
		}
	}
}
