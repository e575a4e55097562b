/*
 * Serang starts a lunge toward Player 1. While X is positive, the enemy steps 0.05 toward the
 * player, faces it and moves vertically by Y. Weapon-tagged triggers play ButoState 1 and remove
 * one of three lives; with none left it plays ButoState 3.
 */
using UnityEngine;

public class ButoSerang : MonoBehaviour {
	private float X;
	private float Y;
	private int TimeSrang;
	private int NyawaButto;
	public Transform gatot;
	public Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		NyawaButto =3;
		gatot = GameObject.Find ("Player 1").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (gatot) {
			if (X > 0) {
				if (gatot.position.x < transform.position.x) {
					transform.Translate (-0.05f, Y, 0);
					transform.localScale =new Vector3 (1,1,1);
				}
				if (gatot.position.x > transform.position.x) {
				
					transform.localScale =new Vector3 (-1,1,1);
					transform.Translate (0.05f, Y, 0);
				}
				// From Serang's start values, X lasts about ten frames while Y goes 0.08, 0.066
				// and so on, turning negative on the seventh frame, so the lunge rises and then
				// falls.
				X-=0.01f;
				Y-=0.014f;
			}
			if (NyawaButto < 1) {
				anim.SetInteger("ButoState",3);
				Debug.Log("asd");
			}
			TimeSrang ++;
		}
	}
	public void Mati(){
		Destroy (gameObject);
	}
	public void OnTriggerEnter2D(Collider2D objects){ 
		if (objects.transform.tag == "weapon") {
			anim.SetInteger ("ButoState", 1);
			NyawaButto--;
		}
	}
	public void Iddle(){
		anim.SetInteger ("ButoState", 0);
	
	}
	public void Serang(){
		
		X = 0.1f;
		Y = 0.08f;
	}
}
