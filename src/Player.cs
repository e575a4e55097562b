/*
 * Drives a 2D player from PlayerController's moving vector: FixedUpdate translates or pushes it
 * sideways, adds upward force while moving.y is positive, eases gravityScale back toward 2, and
 * sets the Animator integer "AnimState" from vertical motion and landings. Trigger and collision
 * callbacks act on tags: "Deadly" calls Explode, "Finish" spawns Win, calls LevelManager.NextLevel
 * and destroys the player, "dinding" stops running, "Down" marks ground contact. PintuLogic
 * handles kunci pickups and pintu openings, mirroring names, sprites and count into PlayarDatabase
 * so Start can restore the logoKunci icons. Jump and Walk are called by PlayerController through
 * the static Instance.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public float speed = 10.0f;
	public Vector2 maxVelocity = new Vector2(3, 4);
	public float jetSpeed = 15.0f;  

	/// <summary>
	/// timeRun counts FixedUpdate steps since Walk last reset it; timeFly holds the y position from
	/// the previous step.
	/// </summary>
	public float timeRun = 0;
	public float timeFly = 0;

	/// <summary>
	/// True when the absolute vertical velocity was under 0.1 in the last FixedUpdate.
	/// </summary>
	public bool standing = false;

	public AudioClip leftFootSound;
	public AudioClip rightFootSound;
	public AudioClip thudSound;

	public AudioClip muncul;
	public AudioClip flySound;
	public GameObject playerMap;
	public Transform effctJumps;
	public float airSpeedMultiplier = 0.3f;

	public static Animator animator;

	private static PlayerController controller;
	private static Player myInstance;

	private float myState = 0;
	private bool haveKey = false;
	private bool canRun = false;
	private bool dead = false;
	private bool isDown = false;
	// Use this for initialization
	
	//ui
	public Transform[] logoKunci;
	/// <summary>
	/// Slots 0 to countKunci are in use, -1 meaning none; the next pickup goes to countKunci + 1.
	/// </summary>
	private Transform[] kunci = new Transform[4];
	public int countKunci = -1;
	string[] namaKunci = new string[4];
	bool findKey = false;
	

	public GameObject Win;
	// KJUMPS
	float MoveFly = 0;
	bool dwnNotFly = false;
	bool isFly = false;
	bool floor = false;
	bool jumps = false;
	float y = 0;
	/// <summary>
	/// Lowered by Time.timeScale each step; airborne sideways force waits until it is negative,
	/// which at timeScale 1 is the first step (0.5 - 1).
	/// </summary>
	float freze =0.5f;
	float movingx =0;
	/// <summary>
	/// batasX is the x of the previous step; speedTambahan grows 0.05 per step while x changes,
	/// capped at 6, so 20 moving steps add 1.0 to speed, and it resets on the first step x stays
	/// put.
	/// </summary>
	float batasX =0;
	float speedTambahan = 0;
	float absVelY = 0;
	int luanJalan = 0;
	public static Player Instance{
		get{
			return myInstance;
		}
	}

	
	// Use this for initializations
	void Start () {
		// Instance and animator are static, so they refer to the player whose Start ran most
		// recently.
		myInstance = this;
		controller = gameObject.GetComponent<PlayerController>();
		animator = gameObject.GetComponent<Animator>();
		myState = gameObject.transform.position.y;
		if(LevelArea.soundOn){AudioSource.PlayClipAtPoint(muncul,transform.position);}
		// A count of -1 means nothing was saved; otherwise icons 0 through count, inclusive, get
		// their saved sprites back.
		if(PlayarDatabase.count != -1){
			namaKunci = PlayarDatabase.NamaKunci;
			countKunci = PlayarDatabase.count;
			for(int i=0;i<=PlayarDatabase.count;i++){
				logoKunci[i].active = true;
				logoKunci[i].GetComponent<SpriteRenderer>().sprite = PlayarDatabase.simpanSprite[i];
			}
		}
	}

	void PlayLeftFootSound(){
		if(leftFootSound && LevelManager.sound && LevelArea.soundOn){
			AudioSource.PlayClipAtPoint(leftFootSound, transform.position);
		}
	}

	void PlayRightFootSound(){
		if(rightFootSound&& LevelManager.sound && LevelArea.soundOn){
			AudioSource.PlayClipAtPoint(rightFootSound, transform.position);
		}
	}

	void PlayFlySound(){
		if(flySound&&  LevelManager.sound && LevelArea.soundOn){
			AudioSource.PlayClipAtPoint(flySound, transform.position);
		}
	}

	/// <summary>
	/// AnimState 15 also makes Walk ignore input.
	/// </summary>
	public void Serang(){
		
			animator.SetInteger("AnimState",15);
	}

	public void DestroyKunci(){
		for(int i=0;i<logoKunci.Length;i++){
			logoKunci[i].gameObject.SetActive(false);
		}
	}

	void OnTriggerStay2D(Collider2D other){
		// Checked every step of contact as well as on entry, so death is raised again while still
		// touching.
		if(other.gameObject.tag == "Deadly"){ 
			dead = true;
			Explode.Instance.OnExplode(string.Empty);
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Finish"){
			
			GameObject win = Instantiate(this.Win,transform.position,Quaternion.identity) as GameObject;
			// The Win object is twice the player's size, with x flipped against the player's
			// facing.
			win.transform.localScale = new Vector3(-transform.localScale.x*2,2,1);
			LevelManager.Instance.NextLevel();
			Destroy(this.gameObject);
		}
		if(other.gameObject.tag == "dinding"){
			canRun = false;
		}
		if(other.gameObject.tag == "dinding"   && other.gameObject.tag != "Down")
		{
			MoveFly = 0;
			canRun = false;
		}
		PintuLogic(other.transform);
		if(other.gameObject.tag == "Deadly"){
			dead = true;
			Explode.Instance.OnExplode(string.Empty);
		}
	}
	
	/// <summary>
	/// Hides all icons while countKunci is -1. A pintu whose name matches a stored kunci name gets
	/// a trigger collider, the name is removed, the last icon is hidden and the count drops; a
	/// kunci is stored in the next slot, hidden, and its sprite copied to the next icon. Both paths
	/// save to PlayarDatabase.
	/// </summary>
	void PintuLogic(Transform target){
		if(countKunci == -1){
			for(int i=0;i<logoKunci.Length;i++){
				logoKunci[i].active = false;
			}
		}
		if(target.transform.tag == "pintu" || target.transform.name == "Pintu(Clone)"){
			// Example: names {A, B, C, null} with count 2, touching pintu B: j is 1, names become
			// {A, C, null, null}, icon 2 is hidden, sprites 0 and 1 are saved and count becomes 1.
			for(int i=0;i<kunci.Length;i++){
				if(namaKunci[i] != null && target.name == namaKunci[i])
				{
					target.transform.localScale = new Vector3(1,0.99f,1);
					target.collider2D.isTrigger = true;
					for(int j=0;j<logoKunci.Length; j++ ){
						if(namaKunci[j] == target.name && !findKey)
						{
							Debug.Log(namaKunci[j]+" = "+ target.name);
							// Removes the matched key by shifting later names and sprites one slot
							// left; slot 3 needs no shift, and its name is then cleared.
							switch(j){
							case 0:
								namaKunci[0] = namaKunci[1];
								namaKunci[1] = namaKunci[2];
								namaKunci[2] = namaKunci[3];
								
								logoKunci[0].GetComponent<SpriteRenderer>().sprite = logoKunci[1].GetComponent<SpriteRenderer>().sprite;
								logoKunci[1].GetComponent<SpriteRenderer>().sprite = logoKunci[2].GetComponent<SpriteRenderer>().sprite;
								logoKunci[2].GetComponent<SpriteRenderer>().sprite = logoKunci[3].GetComponent<SpriteRenderer>().sprite;
								break;
							case 1:
								namaKunci[1] = namaKunci[2];
								namaKunci[2] = namaKunci[3];
								
								logoKunci[1].GetComponent<SpriteRenderer>().sprite = logoKunci[2].GetComponent<SpriteRenderer>().sprite;
								logoKunci[2].GetComponent<SpriteRenderer>().sprite = logoKunci[3].GetComponent<SpriteRenderer>().sprite;
								break;
							case 2:
								namaKunci[2] = namaKunci[3];
								logoKunci[2].GetComponent<SpriteRenderer>().sprite = logoKunci[3].GetComponent<SpriteRenderer>().sprite;
								break;
							}
							namaKunci[3] = null;
							if(countKunci >= 0){
								logoKunci[countKunci].active = false;
							}
							
							PlayarDatabase.NamaKunci = namaKunci;
							// Runs before the decrement, so it saves exactly the slots that
							// remain.
							for(int k=0;k<countKunci;k++){
								PlayarDatabase.simpanSprite[k] = logoKunci[k].GetComponent<SpriteRenderer>().sprite;
							}
							
							countKunci --;
							PlayarDatabase.count = countKunci;
							
							
							
						}
					}
					findKey = false;
				}
			}
		}
		if( target.transform.tag == "kunci" ||  target.transform.name == "Kunci(Clone)"){

			if(!haveKey)
			{
				// Incremented before use, so the first kunci lands in slot 0.
				countKunci ++;
				kunci[countKunci] = target;
				target.active = false;
				logoKunci[countKunci].active = true;
				namaKunci[countKunci] = target.name;
				logoKunci[countKunci].GetComponent<SpriteRenderer>().sprite = target.GetComponent<SpriteRenderer>().sprite;
				
				PlayarDatabase.NamaKunci = namaKunci;
				PlayarDatabase.simpanSprite[countKunci] = logoKunci[countKunci].GetComponent<SpriteRenderer>().sprite;
				PlayarDatabase.count = countKunci;
			}
		}
	}
	
	void saveData(){
		
		
	}

	void AddKey(Transform target){

	}

	void OnCollisionStay2D(Collision2D target){

		if(target.gameObject.tag == "dinding"){
			canRun = false;
		}
		if(target.gameObject.tag == "dinding" && target.gameObject.tag != "Down")
		{
			canRun = false;
			// localScale.x is 1 or -1, so each contact step pushes the player 0.1 units back
			// against its facing.
			transform.Translate(transform.localScale.x * -0.1f, 0,0);
		}
		PintuLogic(target.transform);
		if(target.gameObject.tag == "Finish"){
			
			GameObject win = Instantiate(this.Win,transform.position,Quaternion.identity) as GameObject;
			win.transform.localScale = new Vector3(-transform.localScale.x*2,2,1);
			LevelManager.Instance.NextLevel();
			Destroy(this.gameObject);
		}

		if(target.gameObject.tag == "Down")
		{
			// Ground contact restores sideways movement at once and turns AnimState 1 or 2 into 9.
			MoveFly = 31;
			if(animator.GetInteger("AnimState") == 2 || animator.GetInteger("AnimState") == 1){
				animator.SetInteger("AnimState",9);
			}
			floor = true;
			jumps = false;
			isDown = true;
		}

		if(target.gameObject.name == "back(Clone)")
		{
				LevelManager.Instance.BackStage();
		}
		
		// Plays the thud when not standing and either speed axis is at most 0.1; this path also
		// requires LevelManager.sound.
		if(!standing)
		{
			isDown = false;
			float absVelX = Mathf.Abs(rigidbody2D.velocity.x);
			float absVelY = Mathf.Abs(rigidbody2D.velocity.y);
			if(absVelX <= 0.1f || absVelY <= 0.1f)
			{
				if(thudSound && LevelManager.sound && LevelArea.soundOn){
					AudioSource.PlayClipAtPoint(thudSound, transform.position);
				}
			}
		}
	}
	
	void OnCollisionEnter2D(Collision2D target) {
		PintuLogic(target.transform);
		if(target.gameObject.tag == "dinding"){
			canRun = false;
		}
		if(target.gameObject.tag == "dinding"   && target.gameObject.tag != "Down")
		{
			MoveFly = 0;
			canRun = false;
		}
		if(target.gameObject.tag == "Finish"){
			Debug.Log("oaskd");
			GameObject win = Instantiate(this.Win,transform.position,Quaternion.identity) as GameObject;
			win.transform.localScale = new Vector3(-transform.localScale.x*2,2,1);
			LevelManager.Instance.NextLevel();
			Destroy(this.gameObject);
		}
		
		if(target.gameObject.tag == "Down")
		{
			jumps = false;
			MoveFly = 31;
			floor = true;
			// First ground contact sets the landing state 4 outright.
			animator.SetInteger("AnimState",4);
			isDown = true;
		}
		if(!standing)
		{
			float absVelX = Mathf.Abs(rigidbody2D.velocity.x);
			float absVelY = Mathf.Abs(rigidbody2D.velocity.y);
			if(absVelX <= 0.1f || absVelY <= 0.1f)
			{
				if(thudSound && LevelArea.soundOn)
				{
					AudioSource.PlayClipAtPoint(thudSound, transform.position);
				}
			}
		}		
	}

	/// <summary>
	/// Compares against the previous y, stored truncated to int: stored 3 from y 3.8, then at y 2.5
	/// the test 3 &gt; 2.6 sets dwnNotFly.
	/// </summary>
	void downNotFly(){
		if(y > 0.1f+transform.position.y)
		{
			dwnNotFly = true;
		}else{
			dwnNotFly = false;
		}
		y = (int)transform.position.y;
	}

	void turun(float y1,float y2){
		if(y1 < y2 && animator.GetInteger("AnimState") == 0 ){
			animator.SetInteger("AnimState",5);
		}
	}

	/// <summary>
	/// Adds 0.2 per step until 2, so after Jump zeroes it gravity is back to 2 about ten steps
	/// later.
	/// </summary>
	void SetGaravity(){
		if(gameObject.GetComponent<Rigidbody2D>().gravityScale <2)
		{
			gameObject.GetComponent<Rigidbody2D>().gravityScale += 0.2f;
		}else{
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 2;

		}
	}
	/// <summary>
	/// Movement runs only while the game is not paused; the fall tracking at the end runs either
	/// way.
	/// </summary>
	void FixedUpdate() {
		if(dead){
			Explode.Instance.OnExplode(string.Empty);
		}
		SetGaravity();
		MoveFly++;
		if(Time.timeScale != 0 )
		{
			if(batasX != transform.position.x)
			{
				speedTambahan += 0.05f;
				if(speedTambahan >6){
					speedTambahan = 6;
				}
			}else{
				speedTambahan = 0;
			}
			batasX = transform.position.x;
		downNotFly();
		freze -= Time.timeScale;
		float forceX = 0f;
		float forceY = 0f;
		
		float absVelX = Mathf.Abs(rigidbody2D.velocity.x);
		absVelY = Mathf.Abs(rigidbody2D.velocity.y);
		
		if(absVelY < 0.1f)
		{
			standing = true;
		}
		else
		{
			standing = false;
		}
			movingx = controller.moving.x;
		if(movingx != 0 )
		{
			luanJalan++;
			// Below max x speed, faces the input direction; airborne and not running it adds
			// force, else it translates. Example: input 0.9, speed 10, bonus 0 gives a 0.054
			// translate or a force of 16.2.
			if(absVelX < maxVelocity.x && MoveFly >3)
			{				
				transform.localScale = new Vector3(movingx > 0 ? 1 : -1, 1 , 1);
				if(!standing && !canRun)
				{
					if(freze < 0){
						forceX = movingx*0.006f * (speed+speedTambahan)*300;
					}
				}else{
					transform.Translate(movingx * 0.006f * (speed+speedTambahan) ,0, 0);
				}
			}
			// Wall contacts clear this again, so running is allowed only between wall hits.
			canRun = true;
		}
		if(controller.moving.y > 0)
		{
			if(absVelY < maxVelocity.y)
			{
				// Example: moving.y 3.5 with jetSpeed 15 pushes up with 52.5 while vertical speed
				// is under maxVelocity.y.
				forceY = jetSpeed * controller.moving.y ;
			}
			else
			{
				isFly = true;
			}
		}else if(!isDown && !standing)
		{
			isDown = true;
			animator.SetInteger("AnimState",6);
		}else{
		
		}
		if(animator.GetInteger("AnimState") == 6 && standing && floor)
		{
			Debug.Log("2");
			animator.SetInteger("AnimState",4);
		}
			floor = false;
		// The player dropped over 0.1 since the last step and is not already jumping, so it
		// switches to state 2.
		if(timeFly > transform.position.y + 0.1f && !jumps)
		{
			if(animator.GetInteger("AnimState") == 2){
				print(animator.GetInteger("AnimState"));
			}else{
				animator.SetInteger("AnimState",2);
			}
			jumps = true;
		}
		timeFly = transform.position.y;
		rigidbody2D.AddForce(new Vector2(forceX,forceY));
		timeRun ++;
		forceX = 0f;
		// Walk sets state 1 with timeRun 0; at step 10 it becomes 0, and past step 12 a remaining
		// 0 becomes 9.
		if(timeRun > 12 && animator.GetInteger("AnimState") == 0)
		{
			animator.SetInteger("AnimState",9);
		}
		if(timeRun == 10)
		{
			animator.SetInteger("AnimState", 0);
		}
		isDown = false;
		}
		
		
		// While airborne, flyUp grows 0.05 per step and DistanceDown tracks height lost since
		// DownState was latched; standing in state 0 resets both.
		if(standing && animator.GetInteger("AnimState") == 0)
		{
			animator.SetInteger("AnimState",0);
			flyUp = 0;
			DistanceDown = 0;

		}else{
			flyUp += 0.05F;
			if(DistanceDown == 0)
			{
				DownState = transform.position.y;
				DistanceDown = DownState - transform.position.y;
			}else{
				DistanceDown = DownState - transform.position.y;
			}
		}
	}
	float flyUp = 0;

	float DistanceDown = 0;
	float DownState = 0;
	// KJUMPS
	public void Jump() {
			// The jump effect spawns only when starting from the ground; every call zeroes gravity
			// and marks jumping.
			if(standing && !jumps && Time.timeScale != 0){
			standing = false;
		Instantiate(effctJumps,new Vector3(transform.position.x,transform.position.y - 0.1f,0),Quaternion.identity);
		}
		jumps = true;
		gameObject.GetComponent<Rigidbody2D>().gravityScale = 0f;
		
		// Example: falling 2 units over 40 steps gives flyUp 2, so gravityScale becomes -2 / 4 =
		// -0.5.
		if(flyUp > 1){
		// After a fall the gravity goes negative, the height fallen over the square of the time
		// in the air.
		gameObject.GetComponent<Rigidbody2D>().gravityScale = -DistanceDown/ Mathf.Pow(flyUp,2);
		}
		animator.SetInteger("AnimState",2);
			
			DistanceDown = 0;

			flyUp = 0;
		
	}

	public void Iddle(){

		animator.SetInteger("AnimState",9);
		
	}

	// KWALK
	public void Walk() {
		// Ignored while paused or in state 15, where it clears movingx; timeRun resets only when
		// vertical speed is exactly 0.
		if(Time.timeScale != 0 && animator.GetInteger("AnimState") != 15){
			if(absVelY == 0)
			{
				timeRun = 0;
				while( animator.GetInteger("AnimState") != 1){
					animator.SetInteger("AnimState",1);
				}
			}
		}else{
			movingx =0;
		}
	}
}
