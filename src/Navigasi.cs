/*
 * Builds wall tiles at start and shifts them to follow a target. SetField parents a 6-by-20 grid
 * of dinding copies (x -6 to -1, y -19 to 0) to this object, and a 50-by-3 band from y 0.99 to
 * batasAtas. Each frame this object jumps 43 units right once the target passes x 20. batasAtas
 * drops 23 units once the target is below y -14, and both return to their start positions
 * otherwise.
 */
using UnityEngine;

public class Navigasi : MonoBehaviour {
	public Transform target;
	public Transform batasAtas;
	private Vector3 myPos;
	private Vector3 batasAtasPos;
	public GameObject dinding;
	private int x = 6;
	private int y = 20;
	
	// Use this for initialization
	void Start () {
		myPos = transform.position;
		batasAtasPos = batasAtas.position;
		SetField();
	}
	private void SetField(){
		 for(int i=0; i<20; i++) {
            for(int j=0; j<6; j++) {
                GameObject b = Instantiate(dinding, new Vector3(j-6,i-19, 0), Quaternion.identity) as GameObject;
				b.transform.parent = gameObject.transform;
            }
         }
		 for(int i=0; i<3; i++){
		 	for(int j = 0; j<50; j++){
				GameObject b = Instantiate(dinding, new Vector3(j -6,i +0.99f, 0), Quaternion.identity) as GameObject;
				b.transform.parent = batasAtas.transform;
				b.name = "GUES";
			}
		}
	}
	// Update is called once per frame
	void Update () {
		if(target != null){
			float targetX = target.transform.position.x;
			if(targetX > 20){
				transform.position = new Vector3(myPos.x + 43 , myPos.y, myPos.z);
				
			}else{
				transform.position = myPos;
			}
			
			if(target.transform.position.y < -14){
				batasAtas.position = new Vector3(batasAtasPos.x, batasAtasPos.y - 23 ,batasAtasPos.z);
			}else {
				batasAtas.position = batasAtasPos;
			}
		}
	}
}
