/*
 * Two child holders, penahan and Gelunding, keep the stone in place. Once the player's x passes
 * the stone's x minus jarak and the player is less than 1 unit below it, penahan turns off.
 * Gelunding turns off after 61 frames in which both conditions held.
 */
using UnityEngine;

public class BatuScript : MonoBehaviour {
	private GameObject Player;
	public GameObject penahan;
	public GameObject penahan2;
	int time;
	float bouncingHeight;
	public float jarak;
	
	// Use this for initialization
	void Start () {
		Player = GameObject.Find ("Player 1");
		penahan = GameObject.Find ("BatuTempat(Clone)/penahan");
		penahan2 = GameObject.Find ("BatuTempat(Clone)/Gelunding");
		// Matching children replace the scene-wide Find results, so each clone uses its own
		// holders.
		foreach(Transform o in transform){
			if(o.name =="penahan"){
				 penahan =o.gameObject;
			}
			if(o.name =="Gelunding"){
				 penahan2 =o.gameObject;
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// If penahan is missing or destroyed, no holder is ever released.
		if (Player && penahan) {

		
			if (Player.transform.position.x - transform.position.x > -jarak  ) {
				if(Player.transform.position.y+1>transform.position.y){
					
					
						penahan.SetActive(false);
					if(time>60){
						penahan2.SetActive(false);
						
					}
					time++;
				}
			}
		}
	}
	void OnCollisionEnter2D(){ 
	
	}


}
