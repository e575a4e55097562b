/*
 * Spawns one ApiSerang at this position the first time Player 1 is within 0.3 units horizontally.
 * serang then stays true, so it never spawns another.
 */
using UnityEngine;

public class ApiOborSerang : MonoBehaviour {
	public 	GameObject ApiSerang;
	private  Transform targetPlaye;
	bool serang ;
	// Use this for initialization
	void Start () {
		targetPlaye =GameObject.Find ("Player 1").transform;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (targetPlaye && !serang) {
			if ( targetPlaye.position.x-0.3f <=transform.position.x){
				if ( targetPlaye.position.x+0.3f >=transform.position.x){
					serang =true;
					Debug.Log ("asd");
					Instantiate(ApiSerang, transform.position, Quaternion.identity);
				}
			}
		}
	}

}
