/*
 * Runs a boss fight. When the player comes near, the camera stops following and a wall tracks the
 * player's height. timeWar advances the waktuLemparBatu counter about once per second. While
 * serang is set, the boss spawns Kekuatan and BatuScript stones at counts set by LemparBatu, and
 * each cycle ends after TimeSerang seconds, which then grows by 5. Each apiSerang(Clone) hit costs
 * one health and stops attacks; after four hits Ketawa restarts them. At zero health the boss dies
 * and kris slides and shrinks.
 */
using UnityEngine;

public class ButoFinal : MonoBehaviour 
{
	
	public CameraFollow cameras;
	public Transform Players;
	public GameObject BatasDinding;
	public BatuScript BatuSerang;
	public CameraGetar cameraGetar;
	public GameObject Kekuatan;
	public GameObject Nyawa;
	public GameObject kris;
	public GameObject Tangan;
	public GameObject Mati;
	public float BatasNyawa;
	public float SisaNyawa;
	private int jumlahPukul;
	private Animator anim;
	private float timeWar;
	public int TimeSerang;
	public int waktuLemparBatu;
	public int [] LemparBatu;
	/// <summary>
	/// Set in Start, so Instance is null until this Start runs, and any later ButoFinal replaces
	/// it.
	/// </summary>
	static ButoFinal myStatic;
	public static ButoFinal Instance
	{
		get { return myStatic; }
	}
	// Use this for initialization
	void Start () 
	{
		myStatic = this; 
		Instantiate (BatasDinding);
		BatasDinding =GameObject.Find ("TahanPlayer(Clone)");
		BatasDinding.transform.position = transform.position;
		BatasDinding.transform.Translate (-10.3f, 0, 0);
		BatasDinding.active = false;
		anim = GetComponent<Animator> ();
		waktuLemparBatu = 1;
		SisaNyawa = BatasNyawa;
		// Only level 28 keeps the boss active. On other levels it disables itself after the wall
		// has already been placed.
		if (LevelArea.LevelPlay != 28) 
		{
			gameObject.active = false;
		}
		// Counts down from 321 to 200 after death, so kris moves and shrinks for 121 frames.
		speed = 321;
		
		
		
	}
	int timeKris;
	// Update is called once per frame
	void Update () 
	{
		// Once speed reaches 200, control falls to the else branch again.
		if (butoSudahMati && speed > 200 ) 
		{
			speed--;
			kris.transform.Translate(-0.0003f*speed, 0, 0);
			kris.transform.localScale=new Vector3(kris.transform.localScale.x-0.003f,kris.transform.localScale.y-0.003f,1);
		} 
		else 
		{
			
			Pereperangan();
			if (Players != null)
			{
				
				// Lock-in needs the camera still following, the player's x greater than the boss x
				// minus 5, and the player less than 4 units above.
				if (Players.transform.position.x - transform.position.x > -5 && cameras.folow  ) 
				{
					if (Players.transform.position.y - transform.position.y < 4 ) 
					{
						cameras.folow = false;
						BatasDinding.active = true;
					}
				}
				if (BatasDinding.active ) 
				{
					BatasDinding.transform.position = new Vector3(BatasDinding.transform.position.x,Players.position.y,0);
					timeWar +=Time.deltaTime;
					if (timeWar >waktuLemparBatu)
					{
						waktuLemparBatu++;
					}
					if (serang ) 
					{
						// Kekuatan fires when the count is 0, right after a hit via Pukul, or at
						// TimeSerang/2 by integer division, e.g. 5 for 11.
						if ((waktuLemparBatu ==0  || waktuLemparBatu == TimeSerang/2) && !butoSudahMati)
						{
							GameObject melempar = Instantiate(Kekuatan,transform.position,Quaternion.identity)as GameObject;
						}
						for(int i = 0; i <LemparBatu.Length; i++)
						{
							// Stone i fires when the count is a multiple of LemparBatu[i]+1, e.g.
							// 0, 3 and 6 for an entry of 2. The count is then bumped, which also
							// shifts what later entries see, and each stone is raised 0.6 units
							// per index.
							if (waktuLemparBatu % (LemparBatu[i]+1) == 0 && !butoSudahMati ) {
								waktuLemparBatu++;
								BatuScript Melempar = Instantiate (BatuSerang)as BatuScript; 
								Melempar.transform.position = new Vector3 (transform.position.x,transform.position.y,0);
								Melempar.transform.Translate(0,0.6f*i,0);
								Melempar.jarak = 8;
								Destroy(Melempar.penahan);
							}
						}
					}
					if (timeWar >TimeSerang)
					{
						// Set to -2 so that, with timeWar restarting from 0, the count reaches 0
						// two frames later.
						waktuLemparBatu = -2;
						timeWar =0;
						anim.SetInteger ("buto", 0);
						TimeSerang +=5;
					}
				}
			}
			control ();
		}
	}
	void Pereperangan()
	{
		// The health bar's x scale is the remaining fraction, e.g. 3 of 12 left gives 0.25.
		Nyawa.transform.localScale = new Vector3(SisaNyawa/BatasNyawa,1,1);
		if ( SisaNyawa <= 0){
			ButoMati();
		}
	}
	void ButoMati()
	{
		Mati.active = true;
		GetComponent<SpriteRenderer> ().sprite = null;
		Tangan.active = false;
		anim.SetInteger ("buto", 14);
		butoSudahMati = true;
		gameObject.tag = "Finish";
		// The collider becomes a trigger tagged Finish, so it no longer blocks physically.
		GetComponent<BoxCollider2D> ().isTrigger = true;
	}
	void control()
	{
		// More than three hits, meaning the fourth, makes the boss laugh and resume attacks, then
		// resets the count.
		if (jumlahPukul > 3) 
		{
			Ketawa ();
			jumlahPukul = 0;
		}
	}
	void Pukul()
	{
		jumlahPukul++;
		cameraGetar.Gempa ();
		// A hit stops attacks until Ketawa sets serang again, and restarts the counter at 0.
		serang = false;
		waktuLemparBatu = 0;
	}
	void Ketawa()
	{
		anim.SetInteger ("buto", 2);
		serang = true;
	}
	public int speed; 
	bool butoSudahMati ;
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name =="apiSerang(Clone)")
		{
			SisaNyawa--;
			Pukul();
		}
		
	}
	bool serang;
	void OnCollisionStay2D(Collision2D target){
		print (target.gameObject.name);
	}
}
