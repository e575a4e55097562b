/*
 * A Player entering the trigger plays the attack animation, or, once Attack has set readyToAttack,
 * calls OnExplode on that player; any exit resets both.
 */
using UnityEngine;

public class AlienB : MonoBehaviour {
	private Animator animator;
	private bool readyToAttack;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D (Collider2D target) {

		if(target.gameObject.tag =="Player"){
			
			if(readyToAttack){

				Explode exp =target.GetComponent<Explode>();
				exp.OnExplode(string.Empty);
			}else{
				animator.SetInteger("AnimState",1);
				
				
			}
		}
	}
	void OnTriggerExit2D (Collider2D target){
		// Any collider leaving, not only the Player, clears readyToAttack and returns to AnimState
		// 0.
		readyToAttack =false;
		animator.SetInteger("AnimState",0);
	
	}
	void Attack(){
		
			readyToAttack=true;
	
	}
	
}
