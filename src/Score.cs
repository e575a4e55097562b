using UnityEngine;

public class Score : MonoBehaviour {

private static int countScore;
	// Use this for initialization
	void Start () {
	
		// The counter is static and shared by all instances, so each Start resets the total to
		// zero.
		countScore = 0;
		
	}

	// Update is called once per frame
	void Update () {
	
		GetComponent<TextMesh>().text = countScore.ToString ();
		
	}


	public static void AddScore(){
	
	
		countScore += 1;
	}
}
