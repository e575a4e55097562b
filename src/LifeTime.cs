/*
 * Keeps a booster gauge shown as this object's x scale, and Start publishes this instance through
 * Instance. Update refills the gauge at half of elapsed time up to Booster. Boostering drains it,
 * and InviniteBooster pins it at 3.45.
 */
using UnityEngine;

public class LifeTime : MonoBehaviour {

	public float Booster;
	private static LifeTime lifeTime;
	private int limitFly;
	private bool infiniteFly = false;
	private float boosterTime = 1;

	public static LifeTime Instance {
		get {
			return lifeTime;		
		}
	}

	// Use this for initialization
	void Start () {
		lifeTime = this;
		transform.localScale = new Vector3(boosterTime, transform.localScale.y, 1);
	}
	
	// Update is called once per frame
	void Update () {
		limitFly++;
		if(limitFly > 0 && boosterTime <= Booster){
			boosterTime+= (Time.deltaTime / 2);
			transform.localScale = new Vector3(boosterTime, transform.localScale.y, 1);
		}
	}
	public void InviniteBooster(){
		infiniteFly = true;
	}
	public float Boostering(){
		if(boosterTime > 0){
			boosterTime-= (Time.deltaTime);
			transform.localScale = new Vector3(boosterTime, transform.localScale.y, 1);
			// Update must count limitFly back above zero before refilling, so refill resumes 61
			// frames after the last drain.
			limitFly = -60;
		}
		if(infiniteFly){
			boosterTime = 3.45f;
		}
		return boosterTime;
	}
}
