/*
 * Each frame turns keyboard input, a joystick button and static one-shot flags into the moving
 * vector that Player.FixedUpdate reads, and calls Player.Instance.Walk and Jump directly. GoLeft,
 * GoRight and Fly set flags that the next Update consumes and clears, so a caller must set them
 * every frame to keep moving. All input is ignored until ready falls below 0.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	public Vector2 moving = new Vector2(0,0);
	public static bool fly = false;
	public static bool right = false;
	public static bool left = false;
	/// <summary>
	/// Drops by timeScale/145 per frame, so at timeScale 1 input starts on frame 146.
	/// </summary>
	float ready = 1;
	float movingX = 0;
	int run = 0;
	// KFLY
	static int timeFly = 2200;
	int iasd = 0;
	// Use this for initialization
	void Start () {
		moving = new Vector2(0, 0);
		movingX = 0;
	}

	void racast(){
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (collider.Raycast(ray,out hit,100.0f)) {
			Debug.DrawLine(ray.origin, hit.point);
			}
	}
	// Update is called once per frame
	
	void Update () {

		ready -= Time.timeScale/145f;
		if(ready < 0)
		{
		// Cleared every frame, so without input both axes read 0.
		moving.x = moving.y =0 ;

		if(Input.GetMouseButtonDown(0))
		{
			string nama = HandleInput.inputObject("object","down");
		}

		if(right || Input.GetAxis("Horizontal") > 0 )
		{
			Player.Instance.Walk();
			moving.x = 0.9f;
			right= false;
			// movingX wraps to 0 above 123 going right and is held at 0 going left.
			movingX += moving.x;
			if(movingX > 123 ){
				movingX = 0;
			}
		}else if(left|| Input.GetAxis("Horizontal") < 0){
			Player.Instance.Walk();
			moving.x = -0.9f;
			movingX += moving.x;
			left =false; 
			if(movingX < 0 ){
				movingX = 0;
			}
		}
		// Up key, the fly flag or joystick button 2 each jump and set moving.y to 3.5.
		if(Input.GetKey("up") ||fly || Input.GetKey(KeyCode.Joystick1Button2)){
			Player.Instance.Jump();
			fly =false;
			iasd ++;
			moving.y = 3.5f;
			
		}else if(Input.GetKey("down"))
		{
			moving.y = -1;
		}
		// KFLY
		if(timeFly < 2100)
		{
				timeFly++;
		}		
		}
		}
	void Control(){
		
		// Logs the name of each of the first four joysticks whose X or Y axis passes 0.2.
		for(int i = 0; i < 4; i++){
			if( Mathf.Abs( Input.GetAxis("Joy"+i+"X") ) >0.2f || Mathf.Abs( Input.GetAxis("Joy"+i+"Y") )>0.2f){
				Debug.Log(Input.GetJoystickNames()[i] + " is moved");
			}
		}
	}

	public static void FLY(){
		timeFly = 0;
	}

	public static void GoLeft(){
		left = true;
	}
	public static void GoRight(){
		right = true;
	}
	///////// KFLY
	public static void Fly() {
		// The flag is set only while LifeTime reports a positive boost.
		if(LifeTime.Instance.Boostering() >0)
		{
			fly = true;
		}
	}

}
