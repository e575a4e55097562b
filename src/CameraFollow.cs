/*
 * Follows the target one unit higher while folow is set, and otherwise follows only its height. It
 * also moves z between 0 and about -4.31, hiding the HUD transforms on the way in and showing them
 * past -4.2136. While LevelManager.finish is set, it shrinks orthographicSize each frame and moves
 * back toward z 0, clearing finish when it arrives.
 */
using UnityEngine;


public class CameraFollow : MonoBehaviour {
	
	public GameObject target;
	Vector3 myPos ;
	public Transform lifeTime;
	public Transform health;
	public Transform Controller;
	public Transform control;
	private Transform _t;
	public bool folow;
	float limitEffect =2.82f;
	string xyz = string.Empty;

	void Awake () {
		folow = true;
	myPos = transform.position;
	transform.position = new Vector3 (myPos.x, myPos.y, 0); 
	}
	
	// Use this for initialization
	void Start () {
	    _t = target.transform;
		folow = true ;
	}
	
	// Update is called once per frame
	void Update () {
		if (LevelManager.finish) {
			camera.orthographicSize -=0.0258f;
			lifeTime.active = false;
			health.active =false;
			if (Controller != null) Controller.active=false;
			control.active = false;
			Debug.Log("asd");
		}

		if (_t &&folow) {

			transform.position =new  Vector3(_t.position.x,_t.position.y+1,transform.position.z);
			// Each frame moves 0.0918 toward -4.3136, which takes about 47 frames from z 0.
			if (transform.position.z > -4.3136 && !LevelManager.finish ) {
				transform.Translate (0,0,-0.091778725f);
				lifeTime.active=false;
				health.active=false;
				if (Controller != null) Controller.active=false;
				control.active = false;
			}
			if (transform.position.z < -4.2136 && !LevelManager.finish) {
				Camera.main.orthographic = true;
				lifeTime.active=true;
				health.active=true;
				control.active=true;
				if (Controller != null)
				{
					Controller.active=true;
				}
			} 
			// Moving back only happens while LevelManager.time is under 40. Going past 0 snaps
			// back to the position saved in Awake.
			if (transform.position.z != 0 && LevelManager.finish && LevelManager.time <40 ) {
				Camera.main.orthographic = false;
				transform.Translate (0,0,0.091778725f);
				if(transform.position.z >0 ){
					transform.position = new Vector3 (myPos.x, myPos.y, 0);
				}
			} 
			// Reaching exactly z 0 clears finish, which stops the zoom-out and the size shrink.
			if (transform.position.z == 0 && LevelManager.finish) 
			{
				LevelManager.finish =false;
			}
			if (LevelManager.finish) 
			{
				lifeTime.active = false;
			}
		}
		else if (_t ) {
			// With folow off, which ButoFinal sets at the boss, x stays fixed and only the height
			// follows.
			transform.position =new  Vector3(transform.position.x,_t.position.y+1,transform.position.z);
		}

	}
}
