/*
 * A coroutine fires a copy of the projectile prefab at this position every attackDelay seconds,
 * then starts itself again after each shot.
 */
using UnityEngine;
using System.Collections;

public class AlienC : MonoBehaviour {
	
	
	
	public Projectile projectile;
	private Animator animator;
	
	public float attackDelay =3f;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		// A delay of zero or less never starts the loop, so this alien never fires.
		if(attackDelay > 0f){
			StartCoroutine(OnAttack());
		}
	}
	
	// Update is called once per frame
	void Update () {
		animator.SetInteger("AnimState",0);
	}
	IEnumerator OnAttack(){
		yield return new WaitForSeconds(attackDelay);
		Fire();
		StartCoroutine(OnAttack());
	}
	void Fire(){
		OnShoot ();
	}
	void OnShoot(){
		if (projectile) {
			Projectile shot = Instantiate(projectile,transform.position,Quaternion.identity) as Projectile;
		}
	}
}
