/*
 * Runs the main menu. Presses on "Tombol" objects found through HandleInput enlarge the button,
 * and a click pulse in EffectClick then passes the button's name to InputLogic, which opens level
 * select or credits, switches sound, or pages levels. The countdowns timeEffect and timeLevel
 * drive the frame-by-frame slides in EffectMuncul and EffectLeveling, with up choosing direction
 * and temp the panel to move. The static screen and Play fields expose the menu state, and Back or
 * Escape reverse the slides or raise the exit confirmation.
 */
using UnityEngine;

public class Menumanager : MonoBehaviour {
	public static string screen = "menu";
	public HandleInput handle;
	public AudioClip effectTouch;
	private Transform button;
	public Transform play;
	public Transform credit;
	public Transform sound;
	public Transform judul;
	public Transform Level;
	public Transform creditShow;
	public Transform back;
	public Transform next;
	public Transform character;
	public Transform confirmation;
	public static Menumanager Instance {
		get {
			return myInstance;		
		}
	}
	public Sprite SoundOff;
	public Sprite SoundOn;
	public Sprite playPress;
	public Sprite playNotPress;
	public Sprite backPress;
	public Sprite backNotPress;
	public Sprite nextPress;
	public Sprite nextNotPress;
	
	/// <summary>
	/// This is the level page index, which SetSelectLevel maps from 0 to 3. Next raises it and Back
	/// lowers it.
	/// </summary>
	private int stateTransisi;
	public int limitTransisi;
	private static Menumanager myInstance;
	private Vector3 scaleObject;
	private bool justClick = false;
	private bool exit = false;
	private int timeEffect = 0;
	/// <summary>
	/// Both are frame countdowns that move objects only while at 0 or above, so a value of 26 runs
	/// 27 frames. The value -1 means idle, which Back requires before starting a new slide.
	/// </summary>
	private int timeLevel = -10;
	private int timeCredit = 0;
	private bool up = false;
	private Transform temp = null;
	private float max;
	private bool isMax;
	public static bool Play = false;
	public GameObject[] StateLevel;
	private int LevelState = 0;
	public Transform bg1;
	public Transform bg2;
	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
		timeLevel = -1;
		myInstance = this;
		timeEffect = 20;
		if(!LevelArea.soundOn){
			sound.GetComponent<SpriteRenderer>().sprite = SoundOff;
			audio.Stop();
		}
		else {
			LevelManager.sound = true;
			sound.GetComponent<SpriteRenderer>().sprite = SoundOn;
		}
		screen = "menu";
	}
	
	// Update is called once per frame
	void Update () {
		character.transform.position = new Vector3(play.transform.position.x -5 ,play.transform.position.y,1);
		EffectMuncul();
		EffectLeveling();
		
		try
		{
			// On the first frame of a press, remember the button and its scale and grow it by 0.3.
			// justClick stops this from repeating while the button is held.
			if(Input.GetMouseButton(0) && handle.inputObject("Tombol") != null){
				if(!justClick){
					button = handle.getTransform();
					scaleObject = button.localScale;
					button.localScale = new Vector3(button.localScale.x + 0.3f,button.localScale.y + 0.3f,1);
					if(button.name == "Play"){
						play.GetComponent<SpriteRenderer>().sprite = playPress;
					}
				}
				justClick = true;
			}
			else if(button != null &&!justClick){
				EffectClick(button);
			}
			else if(justClick){
				justClick = false;
				play.GetComponent<SpriteRenderer>().sprite = playNotPress;
				button.localScale = new Vector3(button.localScale.x - 0.3f, button.localScale.y - 0.3f, 1);
				button.localScale = scaleObject;
				button = null;
			}
			if(Input.GetMouseButtonUp(0) && handle.inputObject("Tombol") != null){
				button = handle.getTransform();
				if(button!= null && LevelArea.soundOn){
					AudioSource.PlayClipAtPoint(effectTouch, transform.position);
				}
			}
			
		}catch(System.Exception){
			
		}
	
		if(Input.GetKeyDown(KeyCode.Escape)){
			Back(1);
		}
	}
	
	/// <summary>
	/// Escape passes 1 and button handlers pass 4, while 0 forces the return to the menu. While the
	/// level pager is shown, this steps back one page, or on page 0 leaves level select. Otherwise
	/// it acts only when no slide is running.
	/// </summary>
	public void Back(int no){
		Debug.Log("ok");
		Debug.Log(screen);
		if(next.active){
			if(stateTransisi == 0){
				next.active = false;
				Play = false;
				Back(4);
			}else{
				next.active = true;
				stateTransisi--;
				SetSelectLevel();
			}
		}
		else if(timeLevel == -1 && stateTransisi == 0){
			if(no == 0 || screen == "menu"){
				ExitComfirmation.Instance.Naik();
			}
			
			if((up && screen != "menu") || no == 0){
				Debug.Log("1");
				exit = false;
				timeLevel = 26;
				up = false;
				back.active = false;
				timeEffect = 26;
				if(no == 0 || screen == "exit"){
					ExitComfirmation.Instance.Naik();
				}
				screen = "menu";
			}else if(screen == "menu" && exit == false){
				screen = "exit";
				next.active = false;
				back.active = false;
				up = true;
				timeLevel = 26;
				temp = creditShow;
				temp.transform.Translate(0,2,0);
				temp.active = false; 
				timeEffect = 26;
				ExitComfirmation.Instance.Turun();
			}
		}else if (timeLevel == -1 && screen == "play"){
				next.active = true;
				stateTransisi--;
				SetSelectLevel();
		}
	}
	/// <summary>
	/// EffectMuncul runs first in each Update, so with both counters set to 26 the first step here
	/// uses 25, about 0.69 units. The steps then shrink each frame.
	/// </summary>
	private void EffectLeveling(){
		if(timeLevel >= 0){
			if(up && temp){
				temp.transform.Translate(0,timeEffect * 0.05f/1.81f,0);
			}else if(temp){
				temp.transform.Translate(0,-timeEffect * 0.05f/1.81f,0);
				if(temp.name == "creditShow"){
					// Over a 27-frame slide this adds about 2.08 units of downward travel, set
					// against the 2-unit lift applied when credits open.
					temp.transform.Translate(0,-0.07692308f,0);
				}
				
			}
			timeLevel--;
		}

	}
	private void EffectMuncul(){
		if(timeEffect >= 0){
		if(exit && screen == "exit"){}
			else if(!up){
				judul.transform.Translate(0, -timeEffect * 0.05f/1.4f,0);
				play.transform.Translate(0, timeEffect * 0.05f/1.81f,0);
				credit.transform.Translate(0, timeEffect * 0.05f/1.41f,0);
				sound.transform.Translate(0, timeEffect * 0.05f/1.41f,0);
				
				if(confirmation.transform.position.x < 8){
				}
			}else{
				if(confirmation.transform.position.x < 8){
				}
				judul.transform.Translate(0,timeEffect * 0.05f/1.4f,0);
				play.transform.Translate(0,-timeEffect * 0.05f/1.81f,0);
				credit.transform.Translate(0,-timeEffect * 0.05f/1.41f,0);
				sound.transform.Translate(0,-timeEffect * 0.05f/1.41f,0);
			}
			
			timeEffect--;
		}
	}
	/// <summary>
	/// The button grows 0.04 per frame for 7 frames, then shrinks back over 7. On the 15th frame
	/// the state is reset and the button's name is dispatched.
	/// </summary>
	private void EffectClick(Transform target){
		if(max != 7 && !isMax){
			target.transform.localScale = new Vector3(target.localScale.x + 0.04f,target.localScale.y + 0.04f,1);
			max+=1;
		}else if(max != 0){
			max-=1;
			target.transform.localScale = new Vector3(target.localScale.x - 0.04f,target.localScale.y - 0.04f,1);
			isMax = true;		
		}else{
			button = null;
			max = 0;
			isMax = false;
			InputLogic(target.name);
		}	
	}
	private void ShowLevel(){}
	private void Playing(){
		up = true;
		timeLevel = 26;
		temp = Level;
		timeEffect	= 26;
		back.active = true;
		next.active = true;
		stateTransisi = 0;
	}
	/// <summary>
	/// Only the entry at stateTransisi is active for values 0 to 3, and any other value leaves all
	/// four as they were.
	/// </summary>
	public void SetSelectLevel(){
		if(stateTransisi == 0){
			StateLevel[3].active = false;
			StateLevel[0].active = true;
			StateLevel[1].active = false;
			StateLevel[2].active = false;
		}
		if(stateTransisi == 1){
			StateLevel[3].active = false;
			StateLevel[0].active = false;
			StateLevel[1].active = true;
			StateLevel[2].active = false;
		}
		if(stateTransisi == 2){
			StateLevel[0].active = false;
			StateLevel[1].active = false;
			StateLevel[2].active = true;
			StateLevel[3].active = false;
		}
		if(stateTransisi == 3){
			StateLevel[0].active = false;
			StateLevel[1].active = false;
			StateLevel[2].active = false;
			StateLevel[3].active = true;
		}
	}
	private void InputLogic(string name){
		switch(name){
			case("Play"):
			Play = true;
			Playing();
			screen = "play";
			break;
			case("Credit"):
			screen = "credit";
			creditShow.active = true;
			next.active = false;
			back.active = true;
			up = true;
			timeLevel = 26;
			temp = creditShow;
			temp.transform.Translate(0,2,0);
			timeEffect = 26;
			break;
			case("Sound"):
			LevelArea.SetSound();
			if(!LevelArea.soundOn){
				sound.GetComponent<SpriteRenderer>().sprite = SoundOff;
				audio.Stop();
			}
			else {
				LevelManager.sound = true;
				audio.Play();
				sound.GetComponent<SpriteRenderer>().sprite = SoundOn;
			}
			break;
			case("Back"):
			if (stateTransisi == 0){
				Back(4);
				next.active = false;
				Play = false;
			}else {
				next.active = true;
				stateTransisi--;
				SetSelectLevel();
			}
			break;
			case("Next"):
			// With limitTransisi 3, going from page 1 to 2 keeps next visible, and going from 2 to
			// 3 hides it.
			stateTransisi++;
			SetSelectLevel();
			if(limitTransisi > stateTransisi){
				next.active = true;
			}else {
				next.active = false;
			}
			break;
		}
	}
	
	private void updateBg(){
		bg1.Translate(0,-0.03f,0);
		bg2.Translate(0,-0.03f,0);
		Debug.Log(bg2.position.y);
		if(bg2.position.y < -10.4951f){
			bg2.transform.position = new Vector3(0,8.735f,1);
			
		}if(bg1.position.y < -10.4951f){
			bg1.transform.position = new Vector3(0,8.735f,1);
		}
		
	}
}
