/*
 * Controls a door whose GameObject name is its numeric index. Start parses the name, finds the key
 * object that has the same name, and picks door and key sprites from the arrays by that index,
 * with the door sprite then replaced by one loaded from Resources. If LevelArea holds a nonzero
 * saved position for the current stage, the key is destroyed and the door opens. An open door's y
 * scale shrinks by elapsed time until LimitOpen reaches 0. OpenDoor also opens it when handed a
 * transform with the door's name.
 */
using UnityEngine;

public class Pintu : MonoBehaviour {
	private static Pintu myInstance;
	public Sprite[] pintuSprite;
	public Sprite[] kunciSprite;
	public GameObject kunci;
	public int numberPintu;
	public static Pintu Instance {
		get {
			return myInstance;		
		}
	}
	private int PintuNumber ;
	private Sprite test;
	private bool isOpen = false;
	public string getName;
	private float LimitOpen = 1;
	// Use this for initialization
	void Start () {
		PintuNumber = int.Parse(name);
		getName = name;
		SetSprite();	
		myInstance = this;
		if(LevelArea.lastState[LevelArea.Stage] != new Vector3(0,0,0)){
			isOpen = true;
			Object.Destroy(kunci);
		}
			
		WPSprite();
		pintuSprite[PintuNumber] = test;
		GetComponent<SpriteRenderer>().sprite = pintuSprite[PintuNumber];
	}
	void Awake(){
		GetComponent<SpriteRenderer>().sprite = pintuSprite[PintuNumber];
	}
	// Update is called once per frame
	void Update () {
		if(GetComponent<SpriteRenderer>().sprite == null){
			Debug.Log("asdasda");
			GetComponent<SpriteRenderer>().sprite = pintuSprite[PintuNumber];	
			return;
		}
		if(isOpen && LimitOpen > 0){
			openbro();
		}
		if(transform.localScale.y < 1){
			isOpen = true;
		}
	}
	
	private void SetSprite(){
		// Find may return this door itself because both objects share the name. Blanking the name
		// briefly makes the second Find return the other object.
		kunci = GameObject.Find(name);
		if(kunci == gameObject){
			Debug.Log("Salah");
			name = string.Empty;
			kunci = GameObject.Find(getName);
			name = getName;
		}
		numberPintu = int.Parse(name);
		kunci.GetComponent<SpriteRenderer>().sprite = kunciSprite[numberPintu];	
		GetComponent<SpriteRenderer>().sprite = pintuSprite[numberPintu];
		
	}
	private void WPSprite(){
		if(PintuNumber == 0){
			test = (Resources.Load("pintuKuning", typeof(Sprite))) as Sprite;
		}
		if(PintuNumber == 1){
			test = (Resources.Load("pintuBiru", typeof(Sprite))) as Sprite;
		}
		if(PintuNumber == 2){
			test = (Resources.Load("pintuMerah", typeof(Sprite))) as Sprite;
		}
		if(PintuNumber == 3){
			test = (Resources.Load("pintuHijau", typeof(Sprite))) as Sprite;
		}
	}
	private void openbro(){
		if(isOpen){
			isOpen = true;
			LimitOpen-= Time.deltaTime;
			transform.localScale = new Vector3(1,LimitOpen,1);			
		}else{
			
		}
	}
	void OnCollisionEnter2D(Collision2D target){
		Debug.Log("asd and my name"+ this.gameObject.name);
	} 
	public bool OpenDoor(Transform kunci){
		if(kunci.name == name){
			Debug.Log(kunci.name+" ok  " + this.gameObject.name);
			isOpen = true;
		}
		return isOpen;
	}
}
