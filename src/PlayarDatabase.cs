using UnityEngine;

public class PlayarDatabase : MonoBehaviour {
	public static int count = -1;
	public static string[] NamaKunci = new string[4];
	public static Sprite[] simpanSprite = new Sprite[4];
	// Use this for initialization
	void Awake () {
		 // Keeps the whole root object, with this component, alive across scene loads.
		 DontDestroyOnLoad(transform.root.gameObject);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public static void reset(){
		count = -1;
	}
}
