/*
 * Builds a tile level from the static LevelArea tables and runs the scene's pause, music, ad and
 * level-advance flow. Start picks the row for the current level and stage with setLevel and copies
 * it into a 20×40 grid. SetField then cuts that grid into four 20×10 layers, and CreateArea
 * instantiates prefabs for each cell code, placing the layers side by side and keeping the movable
 * blocks in theBlock. MovingArea later reuses those blocks, matched in creation order, to lay out
 * another layer to the right. Update polls input, keeps the music in step with LevelArea.soundOn
 * and, once NextLevel sets the static finish flag, loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelManager : MonoBehaviour
{
	
	/// <summary>
	/// Used only by SaveMaxLevel.
	/// </summary>
	public GoogleAnalyticsV3 Analitik;
	public Transform pause;
   /// <summary>
   /// Scene index loaded by Restart and the value LevelUp stores in the "Level" pref.
   /// </summary>
   public int Level;
   /// <summary>
   /// Assigned in Start, so Instance returns null until this object's Start has run.
   /// </summary>
   private static LevelManager myInstance;
		
	public GameObject levelField;	
    /// <summary>
    /// Indices 0–7 match the rows of theBlock and the NumberCave values; CreateArea maps codes 26,
    /// 27, 8, 25, 7, 9, 16 and 18 to them in that order.
    /// </summary>
    public CaveScript[] levelBlock;
    public GameObject[] dinding;
    public GameObject[] api;
    public GameObject[] rintangan;
    public GameObject[] apiMati;
	public GameObject player;	
    public GameObject[] autoPintu;
	public Transform tombolPause;	
    public GameObject[] pintu;
    public GameObject[] beton = new GameObject[8];
    public GameObject[] enemy;
    public GameObject[] acc = new GameObject[6];
    	/// <summary>
    	/// Four layers of 20 rows by 10 cells make CreateArea scan 800 cells, the count Update
    	/// checks in TimeLoops.
    	/// </summary>
    	private int blockDeep = 4; //jumlah layer
    	public int generateState;	
    /// <summary>
    /// First index is the block type row 0–7, second is the order in which that code appeared in
    /// CreateArea's scan; MovingArea depends on that order to pick the same blocks again.
    /// </summary>
    private CaveScript[,] theBlock = new CaveScript[9,950];                				
	/// <summary>
	/// Assignment shares the array object of LevelArea.fieldArea1 rather than copying it, so
	/// SetField writes into that static table; indexed [layer, row, column].
	/// </summary>
	private int[,,] fieldArea = LevelArea.fieldArea1;								
	/// <summary>
	/// Shares the array object of LevelArea.Area1, so setLevel overwrites that static table.
	/// </summary>
	private int[,] levelArea = LevelArea.Area1;																		
	/// <summary>
	/// 800 = 20 rows × 40 columns, one stage row of a level table.
	/// </summary>
	private int[] getField = new int[800];											
    	/// <summary>
    	/// Layer index into fieldArea that MovingArea reads and shifts; starts at 1.
    	/// </summary>
    	private int up = 1;		
    	/// <summary>
    	/// Flips between 1 and 2 on each MovingArea call and is written into numberField of every
    	/// block that call moves.
    	/// </summary>
    	private int movingPlace = 2;		
   	
	private bool isWin;
	private  int width;
	private  int height;
	
	/// <summary>
	/// Rows per layer; CreateArea uses it as its row loop bound.
	/// </summary>
	private static int x = 20;
	/// <summary>
	/// Columns per layer; CreateArea reads it as LevelManager.y because its own row variable is
	/// also named y.
	/// </summary>
	private static int y = 10;
	
	public GameObject tulisanLevel;
	private int wasSave;
	
	public static bool sound = true;
	/// <summary>
	/// Frame countdown Update runs after a finished level before loading scene 2; set back to 100
	/// afterwards because it is static.
	/// </summary>
	public static  int time = 100;
	public static LevelManager Instance
	{
		get{
		return myInstance;
		}
	}
		/// <summary>
		/// loop is the write index into getField, starting at 0; sounds is a latch so the music is
		/// started only once while sound stays on.
		/// </summary>
		private int loop,
					stage,
					levelNumber,
					arrayLength,sounds;
		public AudioClip BgSound;
		
		/// <summary>
		/// Next free slot in each theBlock row 0–7; CreateArea and MovingArea both reset them to 0
		/// so each scan counts occurrences from the start.
		/// </summary>
		private int satu =0, 
				 dua =0, 
				 tiga =0, 
				 empat =0, 
				 lima =0, 
				 enam =0,
				 tujuh =0,
				 lapan =0;
						

		
		/// <summary>
		/// Number of layers already built; CreateArea uses it for the x offset and leaves it at 4.
		/// </summary>
		private int fieldNumber;
		/// <summary>
		/// Counts cells scanned by CreateArea; Update raises it to 801 once the ad has been shown.
		/// </summary>
		private int TimeLoops;
		/// <summary>
		/// Static, set by NextLevel and read by Update to leave the scene.
		/// </summary>
		public static bool finish;
		/// <summary>
		/// True when any cell of the four built layers is 0; NextLevel uses it to choose between
		/// advancing the level and advancing the stage.
		/// </summary>
		private bool nextLeveling;
		public int winS;
		/// <summary>
		/// The order matters: setLevel must fill levelArea before SetField slices it, and SetField
		/// must fill fieldArea before CreateArea reads it; setLevel's argument is not read.
		/// </summary>
		private void Start()
		{
		
			tulisanLevel.GetComponent<Text>().text="Level "+LevelArea.LevelPlay;
			
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		
		width=Screen.width;
		height=Screen.height;
		
		// Screens narrower than 1200 pixels are switched to 800×480 fullscreen.
		if(width<1200)
		Screen.SetResolution(800,480,true);
		
			levelArea = LevelArea.Area1;
		 	setLevel(1);
		 	generateState=0;
		myInstance= this;
		
		SetField();
		
		CreateArea();
		// A zero vector means no position is saved for this stage; otherwise this manager's object
		// is moved to the saved one.
		if(LevelArea.lastState[LevelArea.Stage]!=new Vector3(0,0,0))
		transform.position = LevelArea.lastState[LevelArea.Stage];
		// Restores normal speed in case the scene was loaded while paused at time scale 0.
		Time.timeScale=1;
		
		SaveMaxLevel();
   
   
	}
	
	/// <summary>
	/// Sends the "Level Done!" analytics hit once per setting of the "save" pref: GetInt returns 0
	/// for a missing key, so the first run logs, then save=1 blocks it until NextLevel resets it on
	/// reaching a new highest level.
	/// </summary>
	private void SaveMaxLevel()
	
	{
		int maxLevel=PlayerPrefs.GetInt("LevelDone");
	wasSave=PlayerPrefs.GetInt("save");
			
			if(wasSave==0)
			{
			Analitik.DispatchHits();
			Analitik.StartSession();
			Analitik.LogScreen("Level Done! "+maxLevel);
				PlayerPrefs.SetInt("save",1);
			}
		
		
	}
	 /// <summary>
	 /// Copies the 800 values of row IndexLevel into getField from index loop onward; Start calls
	 /// it once per scene load, filling getField[0..799].
	 /// </summary>
	 private void pecahArrayLevel(int[,] index, int IndexLevel)
	 {
		 for(int x=0;x<800;x++)
		 {
			 getField[loop]= index[IndexLevel,x];
			 int yes =getField[loop];
			 loop++;
		 }
	 }
		
/// <summary>
/// Chooses the level table from LevelArea.LevelPlay (1–28) and its row from Stage, then reshapes
/// the 800 values row-major into levelArea.
/// </summary>
void setLevel(int levels)
{
	 levelNumber = LevelArea.LevelPlay;
		stage = LevelArea.Stage;
		Debug.Log("Level "+LevelArea.LevelPlay+"Stage "+stage+"  "+Time.timeScale);
	// Stays an all-zero 5×800 array if LevelPlay is outside 1–28.
	int[,] graph =new int [5,800];
   
	switch (levelNumber)
	{
		 case 1:
				{
			graph =LevelArea.Level1;
				break;
				}
				
				case 2:
				{
			graph =LevelArea.Level2;
				break;
				}
				
				case 3:
				{
			graph =LevelArea.Level3;
				break;
				}
				
				case 4:
				{
			graph =LevelArea.Level4;
				break;
				}	
				case 5:
				{
			graph =LevelArea.Level5;
				break;
				}
				case 6:
				{
			graph =LevelArea.Level6;
				break;
				}
				case 7:
				{
			graph =LevelArea.Level7;
				break;
				}
				case 8:
				{
			graph =LevelArea.Level8;
				break;
				}
				case 9:
				{
			graph =LevelArea.Level9;
				break;
				}
				case 10:
				{
			graph =LevelArea.Level10;
				break;
				}
				case 11:
				{
				graph =LevelArea.Level11;
				break;
				}
				case 12:
				{
			graph =LevelArea.Level12;
				break;
				}
				case 13:
				{
			graph =LevelArea.Level13;
				break;
				}
				case 14:
				{
			graph =LevelArea.Level14;
				break;
				}
				case 15:
				{
			graph =LevelArea.Level15;
				break;
				}
				case 16:
				{
			graph =LevelArea.Level16;
				break;
				}
				case 17:
				{
			graph =LevelArea.Level17;
				break;
				}
				case 18:
				{
			graph =LevelArea.Level18;
				break;
				}
				case 19:
				{
			graph =LevelArea.Level19;
				break;
				}
				case 20:
				{
			graph =LevelArea.Level20;
				break;
				}
				case 21:
				{
			graph =LevelArea.Level21;
				break;
				}
				case 22:
				{
			graph =LevelArea.Level22;
				break;
				}
				case 23:
				{
			graph =LevelArea.Level23;
				break;
				}
				case 24:
				{
			graph =LevelArea.Level24;
				break;
				}
				case 25:
				{
			graph =LevelArea.Level25;
				break;
				}
				case 26:
				{
			graph =LevelArea.Level26;
				break;
				}
				case 27:
				{
			graph =LevelArea.Level27;
				break;
				}
				case 28:
				{
			graph =LevelArea.Level28;
				break;
				}
				
	}
	// Stage n reads row n−1, for stages 1 to 10.
	switch(stage)
	{
		case 1:
			{
			 pecahArrayLevel(graph,0);
			break;
			}
		case 2:
			{
			 pecahArrayLevel(graph,1);
			break;
			}
		case 3:
			{
			 pecahArrayLevel(graph,2);
			break;
			}
		case 4:
			{
			 pecahArrayLevel(graph,3);
			break;
			}
		case 5:
			{
			 pecahArrayLevel(graph,4);
			break;
			}
		case 6:
			{
			 pecahArrayLevel(graph,5);
			break;
			}
		case 7:
			{
			 pecahArrayLevel(graph,6);
			break;
			}
		case 8:
			{
			 pecahArrayLevel(graph,7);
			break;
			}
		case 9:
			{
			 pecahArrayLevel(graph,8);
			break;
			}
		case 10:
			{
			 pecahArrayLevel(graph,9);
			break;
			}
		
		
	}
	
	// Each row takes 40 values, so for example getField[45] lands in levelArea[1,5].
	int numLoop=0;
	for(int x=0;x<20;x++)
			{
				for(int y=0;y<40;y++)
				{
					levelArea[x,y]=getField[numLoop];
					numLoop++;
				}
				
			}
	
}
 
		
		/// <summary>
		/// With 40 columns, f is 4 and each slice k holds rows 0–19 and columns k×10 to k×10+9; for
		/// k=2, x=3 the cell comes from column 23. An exception inside a slice is caught and
		/// ignored, which ends that slice's copy and moves on to the next k.
		/// </summary>
		private void SetField()
		{
			//Checking for a second dimension
			arrayLength = levelArea.GetUpperBound (1) + 1;
			int f=(int)(arrayLength/10);
			for (int k = 0; k < f; k++) {
			
				try{
				for (int y = 0; y < 20; y++)
					for (int x = 0; x < 10; x++)
					{
						
						fieldArea [k, y, x] = levelArea [(y), (k * 10) + x];

						
					}
				}
				
			catch( System.Exception e )
				{
				}
			}
			
		}
		
		private void Sound()
		{
			// The music starts once, on the first frame sound is on, and loops from then on.
			if(LevelArea.soundOn==true && sounds==0)
			{
				audio.Play();
				sounds++;
				audio.loop =true;
				
			}
			
			// Stopping clears the latch, so the music starts again when sound is switched back on.
			if(LevelArea.soundOn==false)
			{
				audio.Stop();
				sounds=0;
			}
		}
		
		
		private void Update()
		

		{
			// CreateArea leaves TimeLoops at exactly 800, so raising it to 801 makes this ad run
			// once per scene load. It also needs a death count that is a positive multiple of 3
			// (3, 6, …) and a player object that still exists.
			if(TimeLoops==800 && LevelArea.dieCount%3==0 && player && LevelArea.dieCount >0)
			{
				TimeLoops++;
				Debug.Log("asd");
				CHVserv.Instance.ShowAdd();
				
			}

			
			// The U key jumps to the next level by reloading scene 1.
			if(Input.GetKeyDown(KeyCode.U))
			{
				LevelArea.LevelPlay++;
				Application.LoadLevel(1);
			}
			
			
			string savePref=HandleInput.inputObject("object","down");
			
			
			if(savePref=="pause")
			{
			
				paused();
			}
			
			Sound();
			
			// Escape toggles pause only while an object named "Player 1" exists.
			if(Input.GetKeyDown(KeyCode.Escape) && GameObject.Find("Player 1"))
		   {
		   
		   	
			paused();
			
		   }
		   
		   // With nextLeveling, Update waits 100 frames before loading scene 2. Otherwise scene 1
		   // is reloaded, which replays this scene with the stage NextLevel just advanced to.
		   if(finish && nextLeveling)
		   
		   {
		   	time--;

		   	if(time ==0)
		   	{
		   		
		   		Application.LoadLevel(2);
		   		Destroy(this);
		   		time=100;
		   	}
		   	

		   }
		   
		   else if(finish && !nextLeveling)
		   {
		   	

		   	
		   	Application.LoadLevel(1);

		   }

		   
			
	}
		/// <summary>
		/// Toggles the pause panel. Pausing sets the time scale to 0 and hides the pause button;
		/// resuming reverses both.
		/// </summary>
		public void paused()
		
		{
			 if(!pause.active)
		   {
		   
		   	pause.active =true;
			Time.timeScale=0;
			
			// The panel is moved onto the camera, then Translate shifts it by (−3, 0, 1) in its
			// own local space.
			pause.position = GameObject.Find("Main Camera").transform.position;
			pause.Translate(-3,0,1);
			tombolPause.active=false;
		   
		   }
		   else	
		   {
		   tombolPause.active=true;
			pause.active =false;	
			Time.timeScale=1;
		   }
		}
		
		
		/// <summary>
		/// Each cell is placed at x = column + 9×fieldNumber + getMovingHeight and y = −row.
		/// fieldNumber equals the layer index 0–3 here and getMovingHeight is 1 from layer 2 on, so
		/// the layers start at x 0, 9, 19 and 28; layer 2, column 3 lands at 3 + 18 + 1 = 22.
		/// </summary>
		private void CreateArea()
		{
			satu=dua= tiga= empat= lima= enam=tujuh=lapan=0;
			int getMovingHeight=0;
			for (int l = 0; l < blockDeep; l++) 
			{
			
			if(fieldNumber > 1)
			getMovingHeight=1;
			
			for (int y = 0; y < x; y++) 
			   {
			   
				for (int i = 0; i < LevelManager.y; i++) 
				{
				
			    TimeLoops++;
				
				// Any 0 cell in any layer marks the level as finishable to the next level rather
				// than the next stage.
				if(fieldArea[l, y, i] ==0)
				nextLeveling=true;
				
				if (fieldArea[l, y, i] == 266) 
				{
					GameObject object3 = Instantiate (apiMati[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
					
				}
				
				//ada dinding dan acc
				else if(fieldArea[l, y, i] ==64)
				{
				GameObject accObject = Instantiate (acc[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
			
				else if(fieldArea[l, y, i] ==66)
				{
				GameObject accObject1 = Instantiate (acc[1], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
			
				// This starts a new if chain. Cells with 266, 64 or 66 are tested again here,
				// match nothing below, and so also get the default wall from the final else.
				if(fieldArea[l, y, i] ==62)
				{
				GameObject accObject2 = Instantiate (acc[2], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
			
				
				//BETON
				else if(fieldArea[l, y, i] ==75)
				{
				// Codes 58–61 give beton[0–3], 67–70 give beton[4–7] and 75 gives beton[9].
				GameObject Beton9 = Instantiate (beton[9], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==58)
				{
				GameObject Beton0 = Instantiate (beton[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==59)
				{
				GameObject Beton1 = Instantiate (beton[1], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==60)
				{
				GameObject Beton2 = Instantiate (beton[2], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==61)
				{
				GameObject Beton3 = Instantiate (beton[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==67)
				{
				GameObject Beton4 = Instantiate (beton[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==68)
				{
				GameObject Beton5 = Instantiate (beton[5], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==69)
				{
				GameObject Beton6 = Instantiate (beton[6], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
								
				else if(fieldArea[l, y, i] ==70)
				{
				GameObject Beton7 = Instantiate (beton[7], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				
				
				//INCLUDE DINDING
				else if(fieldArea[l, y, i] ==56)
				{
				// Codes 56 and 80 put an obstacle 0.4 above a wall. Code 57 uses rintangan[0]
				// turned 180° and 0.4 below, and code 98 puts rintangan[8] 0.4 below.
				GameObject acasd = Instantiate (rintangan[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)+0.4f,0), Quaternion.identity) as GameObject;
				GameObject temb = Instantiate (dinding[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==108)
				{
				
				GameObject temb = Instantiate (dinding[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				GameObject rintangan1 = Instantiate (rintangan[14], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==109)
				{
				GameObject temb = Instantiate (dinding[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				GameObject tt = Instantiate (rintangan[16], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==80)
				{
					GameObject rintangan1 = Instantiate (rintangan[13], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)+0.4f,0), Quaternion.identity) as GameObject;
				GameObject temb = Instantiate (dinding[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==57)
				{
				GameObject asda = Instantiate (rintangan[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)+0.4f-0.8f,0), Quaternion.identity) as GameObject;
				asda.transform.Rotate(0,0,180);
				GameObject temb = Instantiate (dinding[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==98)
				{
				GameObject asda = Instantiate (rintangan[8], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)+0.4f-0.8f,0), Quaternion.identity) as GameObject;
				GameObject temb = Instantiate (dinding[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				
				else if(fieldArea[l, y, i] ==89)
				{
				 GameObject rintangan1 = Instantiate (rintangan[12], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)+0.5f,0), Quaternion.identity) as GameObject;
				GameObject betonBlock = Instantiate (levelBlock[2], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==100)
				{
				GameObject tt = Instantiate (rintangan[15], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				// The second api prefab sits one unit below the cell.
				GameObject gg = Instantiate (api[1], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)-1,0), Quaternion.identity) as GameObject;
				}
				
				
				else if (fieldArea[l, y, i] == 45 || fieldArea[l, y, i] == 36 || fieldArea[l, y, i] == 54) 
				{
					// Code 36 is matched here, together with 45 and 54.
					GameObject temb = Instantiate (api[0], new Vector3((i * 1) + 9  * fieldNumber +getMovingHeight , (-y * 1),0), Quaternion.identity) as GameObject;
					GameObject gg = Instantiate (api[1], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)-1,0), Quaternion.identity) as GameObject;
				}
				
				
				else if (fieldArea[l, y, i] == 36)
				{
					
				}
				//PINTU
				else if(fieldArea[l, y, i] ==144)
				{
					GameObject pintu1 = Instantiate (pintu[8], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==34)
				{
					GameObject pintu1 = Instantiate (pintu[0], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				else if(fieldArea[l, y, i] ==35)
				{
					GameObject pintu1 = Instantiate (pintu[1], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==43)
				{
					GameObject pintu1 = Instantiate (pintu[2], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==44)
				{
					GameObject pintu1 = Instantiate (pintu[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==52)
				{
					GameObject pintu1 = Instantiate (pintu[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				else if(fieldArea[l, y, i] ==512)
				{
				GameObject pintu1 = Instantiate (pintu[7], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				else if(fieldArea[l, y, i] ==513)
				{
					
					// Code 513 is the player's start. With no saved position for this stage the
					// player goes to this cell at z −0.18.
					if(LevelArea.lastState[stage]==new Vector3(0,0,0))
					player.transform.position =new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-0.18f);
					
					else 
					{
						Vector3 pindah = LevelArea.lastState[stage];
						// A saved position is reused shifted one unit left.
						player.transform.position =new Vector3(LevelArea.lastState[stage].x-1, LevelArea.lastState[stage].y,LevelArea.lastState[stage].z);
					}
					
					GameObject pintu1 = Instantiate (pintu[5], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				
				else if(fieldArea[l, y, i] ==53 || fieldArea[l, y, i] ==53)
				{
					GameObject pintu1 = Instantiate (pintu[5], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				
				//BLOCK
				else if (fieldArea[l, y, i] == 26) 
				{
					// For block codes the CaveScript clone is stored in its type's row at the next
					// free slot. numberField is set to layer + 1 (1–4) and NumberCave to the row
					// number, then the counter advances.
					theBlock[0,satu] = Instantiate (levelBlock[0], new Vector3((i * 1) + 9 * fieldNumber + getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					theBlock[0,satu].isUsing = true;
					theBlock[0,satu].numberField = l + 1;
					theBlock[0,satu].NumberCave = 0;
					
					satu++;

				
				}
				
				
				else if (fieldArea[l, y, i] == 27) 
				{
					theBlock[1,dua] = Instantiate (levelBlock[1], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					theBlock[1,dua].isUsing = true;
					theBlock[1,dua].numberField = l + 1;
					theBlock[1,dua].NumberCave = 1;
					
					dua++;
					}
					
					
				else if (fieldArea[l, y, i] == 8) 
				{
					theBlock[2,tiga] = Instantiate (levelBlock[2], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					
					theBlock[2,tiga].isUsing = true;
					theBlock[2,tiga].numberField = l + 1;
					theBlock[2,tiga].NumberCave = 2;
					
					tiga++;
					}
					
					
				else if (fieldArea[l, y, i] == 25) 
				{
					theBlock[3,empat] = Instantiate (levelBlock[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					theBlock[3,empat].isUsing = true;
					theBlock[3,empat].numberField = l + 1;
					theBlock[3,empat].NumberCave = 3;
					
					empat++;
					}
					
					
					
	
				else if (fieldArea[l, y, i] == 7) 
				{
					theBlock[4,lima] = Instantiate (levelBlock[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					theBlock[4,lima].isUsing = true;
					theBlock[4,lima].numberField = l + 1;
					theBlock[4,lima].NumberCave = 4;
					
					lima++;
					}
					
					
					
				else if (fieldArea[l, y, i] == 9) 
				{
					theBlock[5,enam] = Instantiate (levelBlock[5], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					theBlock[5,enam].isUsing = true;
					theBlock[5,enam].numberField = l + 1;
					theBlock[5,enam].NumberCave = 5;
					
					enam++;
					}
					
					
					
				else if (fieldArea[l, y, i] == 16) 
				{
					theBlock[6,tujuh] = Instantiate (levelBlock[6], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					theBlock[6,tujuh].isUsing = true;
					theBlock[6,tujuh].numberField = l + 1;
					theBlock[6,tujuh].NumberCave = 6;
					
					tujuh++;
					
					}
					
					
					
				else if (fieldArea[l, y, i] == 18) 
				{
					theBlock[7,lapan] = Instantiate (levelBlock[7], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as CaveScript;
					
					theBlock[7,lapan].isUsing = true;
					theBlock[7,lapan].numberField = l + 1;
					theBlock[7,lapan].NumberCave = 7;
					
					lapan++;
					}
					
				else if (fieldArea[l, y, i] == 17 || fieldArea[l,y,i] ==0) 
				{
					// Codes 17 and 0 get the second wall prefab; a 0 cell has already set
					// nextLeveling above.
					GameObject temb = Instantiate (dinding[1], new Vector3((i * 1) + 9  * fieldNumber +getMovingHeight , (-y * 1),0), Quaternion.identity) as GameObject;
				}
				
				//DINDING
				else 
				{
					// Every code not matched above gets the default wall. The checks below may add
					// an item at z −1; codes 76, 79, 87, 90, 85 and 77 are tested independently.
					GameObject temb = Instantiate (dinding[0], new Vector3((i * 1) + 9  * fieldNumber +getMovingHeight , (-y * 1),0), Quaternion.identity) as GameObject;
				
				
					if (fieldArea[l, y, i] == 76) 
					{
						GameObject release = Instantiate (rintangan[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1-0.5f,-1), Quaternion.identity) as GameObject;
					}
					if (fieldArea[l, y, i] == 79) 
					{
					GameObject betonBlock = Instantiate (levelBlock[2], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
						GameObject release = Instantiate (rintangan[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1-0.5f,-1), Quaternion.identity) as GameObject;
					
					}
					if (fieldArea[l, y, i] == 87) 
					{
						GameObject release = Instantiate (rintangan[9], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1+0.5f,-1), Quaternion.identity) as GameObject;
					}
					if (fieldArea[l, y, i] == 90) 
					{
						GameObject release = Instantiate (rintangan[11], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1+0.5f,-1), Quaternion.identity) as GameObject;
					}
					if (fieldArea[l, y, i] == 85) 
					{
						GameObject release = Instantiate (rintangan[10], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1+0.5f,-1), Quaternion.identity) as GameObject;
					}
					if (fieldArea[l, y, i] == 77) 
					{
						GameObject release = Instantiate (rintangan[1], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1-0.5f,-1), Quaternion.identity) as GameObject;
					}
					// Codes 78, 40 and 88 form one chain. Code 78 stacks rintangan[6] on
					// rintangan[5] one unit lower.
					if (fieldArea[l, y, i] == 78) 
					{
						GameObject release = Instantiate (rintangan[6], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
						GameObject release2 = Instantiate (rintangan[5], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1)-1,-1), Quaternion.identity) as GameObject;
					}
					
					else if (fieldArea[l, y, i] == 40)
			
				{
					GameObject release2 = Instantiate (rintangan[5], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
				}
				
					else if (fieldArea[l, y, i] == 88)
					{
						GameObject release2 = Instantiate (rintangan[7], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
					}
					
					// Code 8125 creates one instance of every prefab in enemy at this cell.
					if(fieldArea[l, y, i] ==8125)
					{
					
					
						for(int r=0; r<enemy.Length; r++)
						{
						
				GameObject yummy_1 =Instantiate(enemy[r], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
						}
					}
				
				
					else if(fieldArea[l, y, i] ==73)
					{
					
					// Codes 73 and 95 move existing objects instead of creating new ones. If such
					// a code appears more than once, the last cell scanned wins.
					autoPintu[0].transform.position = new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1 - 0.42f,-0.18f);
					}
				 
					else if(fieldArea[l, y, i] ==95)
					{
					Debug.Log("Pintu Auto");	
					autoPintu[1].transform.position = new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1 + 0.5f-1,-0.18f);
					}
					else if(fieldArea[l, y, i] ==83)
					{
				GameObject tle = Instantiate (autoPintu[2], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),0), Quaternion.identity) as GameObject;
					}
					
					else if(fieldArea[l, y, i] ==93)
					{
				// Clones of autoPintu[3] get names by code: 93 "1", 96 "2", 105 "3", 106 "0".
				// Clones of autoPintu[4] get 104 "2", 97 "3", 107 "0", 94 "1".
				GameObject yyy =(GameObject)	Instantiate (autoPintu[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1 + 0.5f,-2), Quaternion.identity) as GameObject;
					yyy.name="1";
					}
					
					else if(fieldArea[l, y, i] ==96)
					{
				GameObject yyy2 =(GameObject) Instantiate (autoPintu[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1 + 0.5f,-2), Quaternion.identity) as GameObject;
					yyy2.name="2";
					}
					
					else if(fieldArea[l, y, i] ==104)
					{
				GameObject yyy3 = (GameObject) Instantiate (autoPintu[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
					yyy3.name="2";
					}
					else if(fieldArea[l, y, i] ==105)
					{
				GameObject yyy4 =(GameObject) Instantiate (autoPintu[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1 + 0.5f,-2), Quaternion.identity) as GameObject;
					yyy4.name="3";
					}
					
					else if(fieldArea[l, y, i] ==97)
					{
				GameObject yyy5 =(GameObject) Instantiate (autoPintu[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
					yyy5.name="3";
					}
					else if(fieldArea[l, y, i] ==106)
					{
				GameObject yyy6 =(GameObject) Instantiate (autoPintu[3], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, -y * 1 + 0.5f,-2), Quaternion.identity) as GameObject;
					yyy6.name="0";
					}
					
					
					else if(fieldArea[l, y, i] ==107)
					{
				GameObject yyy7 =(GameObject) Instantiate (autoPintu[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
					yyy7.name="0";
					}
					
					else if(fieldArea[l, y, i] ==94)
					{
				GameObject yyy7 =(GameObject) Instantiate (autoPintu[4], new Vector3((i * 1) + 9 * fieldNumber +getMovingHeight, (-y * 1),-1), Quaternion.identity) as GameObject;
					yyy7.name="1";
					}
					
					
				  } 
				  
				 
				}
				
			}
			fieldNumber++;
		   }
		}
		/// <summary>
		/// Lays out layer up of fieldArea to the right of the built layers by moving existing
		/// blocks rather than creating them, except for codes 16 and 18.
		/// </summary>
		public void MovingArea(bool isGo)
		
		{
		satu = dua= tiga= empat= lima= enam=tujuh=lapan=0;
		
		// up is shifted per call: true turns 0 into 1, then adds 1, so 1 becomes 2. False
		// subtracts 1 and turns 1 or a negative into 1, so 2 goes to 1 while 1 goes to 0. Nothing
		// here caps its upper value.
		if(isGo == true)
		{
			if (up == 0)
			up = 1;
			
			up++;
			
		} //jika true geser ke atas
		
		else
		{
		up--;
		
		
			if(up == 1 || up < 0)
			up=1;
		
		}
		
		int numberLoop=0;
		
		// Each call flips the target between 1 and 2.
		if(movingPlace==2)
		movingPlace=1;
		
		else
		{
		movingPlace=2;
		
		numberLoop=50;
		}
		
			for(int k=0;k < 20; k++)
			{
			
				for(int l=0;l < 10; l++)
				{
						// Here k is the row and l the column. After CreateArea fieldNumber is 4,
						// so column 0 lands at x = 0 + 36 + 1 = 37.
						Vector3 NextTarget =new Vector3 ((l*1)+9*fieldNumber +1 , (-k*1));
						
					// With the counters reset, the nth occurrence of a code in this layer reuses
					// the nth block CreateArea made for that code. A block moves if it is free or
					// already belongs to movingPlace, and is otherwise marked free; the counter
					// advances either way.
					if (fieldArea[up, k, l] == 8)
					{
						// For type 8 there is an extra check that NumberCave equals 2, the type's row in theBlock.
						if (((theBlock[2, tiga].isUsing == false) || theBlock[2, tiga].numberField == movingPlace) && theBlock[2, tiga].NumberCave == 2)
						{
								theBlock[2,tiga].transform.position = NextTarget;
								theBlock[2,tiga].numberField = movingPlace;
								numberLoop++;
								theBlock[2,tiga].isUsing = true;
								
								
								Debug.Log("Pindah 8");
						}
						else
						{
						theBlock[2,tiga].isUsing = false;
						}
						tiga++;
					}
			
			
				
						
					
					
					
					
					if(fieldArea[up,k,l] == 26)
					{
					// For codes 26, 27, 8, 25, 7 and 9 the slot must already hold a block from
					// CreateArea.
					if((theBlock[0,satu].isUsing == false) || theBlock[0,satu].numberField==movingPlace)
					{
					theBlock[0,satu].transform.position =NextTarget;
					theBlock[0,satu].numberField=movingPlace;
					numberLoop++;
					theBlock[0,satu].isUsing =true;
					
					
					}
					else
					{
					theBlock[0,satu].isUsing=false;
					}
					
					satu++;
					}
					
					
					if(fieldArea[up,k,l] == 27)
					{
					
					if((theBlock[1,dua].isUsing == false) || theBlock[1,dua].numberField==movingPlace)
					{
					theBlock[1,dua].transform.position =NextTarget;
					theBlock[1,dua].numberField=movingPlace;
					numberLoop++;
					theBlock[1,dua].isUsing =true;
					
					
					}
					else
					{
					theBlock[1,dua].isUsing=false;
					}
					
					dua++;
					}
			
					
					
					if(fieldArea[up,k,l] == 25)
					{
					if((theBlock[3,empat].isUsing == false) || theBlock[3,empat].numberField==movingPlace)
					{
					theBlock[3,empat].transform.position =NextTarget;
					theBlock[3,empat].numberField=movingPlace;
					numberLoop++;
					theBlock[3,empat].isUsing =true;
					
					
					}
					else
					{
					theBlock[3,empat].isUsing=false;
					}
					
					empat++;
					}
					
					
					
					if(fieldArea[up,k,l] == 7)
					{
					if((theBlock[4,lima].isUsing == false) || theBlock[4,lima].numberField==movingPlace)
					{
					theBlock[4,lima].transform.position =NextTarget;
					theBlock[4,lima].numberField=movingPlace;
					numberLoop++;
					theBlock[4,lima].isUsing =true;
					
					
					}
					else
					{
					theBlock[4,lima].isUsing=false;
					}
					
					lima++;
					}
					
					
					
					if(fieldArea[up,k,l] == 9)
					{
					if((theBlock[5,enam].isUsing == false) || theBlock[5,enam].numberField==movingPlace)
					{
					theBlock[5,enam].transform.position =NextTarget;
					theBlock[5,enam].numberField=movingPlace;
					numberLoop++;
					theBlock[5,enam].isUsing =true;
					
					
					}
					else
					{
					theBlock[5,enam].isUsing=false;
					}
					
					enam++;					
					}
					
					
					
					if(fieldArea[up,k,l] == 16)
					{
					// Codes 16 and 18 create a block at the target when this layer holds more of
					// them than CreateArea built.
					if(theBlock[6,tujuh]==null)
					{ 
						Debug.Log("Buat 16");
						Vector3 tet =NextTarget;
					 theBlock[6,tujuh]=Instantiate(levelBlock[6],  tet, Quaternion.identity) as CaveScript;
					}
					if((theBlock[6,tujuh].isUsing == false) || theBlock[6,tujuh].numberField==movingPlace)
					{
					theBlock[6,tujuh].transform.position =NextTarget;
					theBlock[6,tujuh].numberField=movingPlace;
					numberLoop++;
					theBlock[6,tujuh].isUsing =true;
					
					
					}
					
						
					else
					{
					theBlock[6,tujuh].isUsing=false;
					}
					
					tujuh++;
					}
					
					
					
					
					if(fieldArea[up,k,l] == 18)
					{
					if(theBlock[7,lapan]==null)
					{	Debug.Log("kosong");
						Vector3 tet =NextTarget;
					 theBlock[7,lapan]=Instantiate(levelBlock[7],  tet, Quaternion.identity) as CaveScript;
					}
					
					if((theBlock[7,lapan].isUsing == false) || theBlock[7,lapan].numberField==movingPlace)
					{
					theBlock[7,lapan].transform.position =NextTarget;
					theBlock[7,lapan].numberField=movingPlace;
					numberLoop++;
					theBlock[7,lapan].isUsing =true;
					
					
					}

					else 
					{
					theBlock[7,lapan].isUsing=false;
					}
					lapan++;
					}
					
				}
			}
	}
		
	/// <summary>
	/// Advances to the next level when nextLeveling is set, otherwise to the next stage. It then
	/// sets the static finish flag, which makes Update load the next scene.
	/// </summary>
	public void NextLevel()
		
		{
			
			if(nextLeveling)
			{
			LevelArea.LevelPlay++;
			LevelArea.Stage=1;
			LevelArea.isPlay =1;
			stage = LevelArea.Stage;
			// Reaching a new highest level stores it, clears the saved position of stage 1, and
			// sets "save" back to 0 so SaveMaxLevel logs it on the next Start.
			if(PlayerPrefs.GetInt("LevelDone") < LevelArea.LevelPlay)
			{
			PlayerPrefs.SetInt("save",0);
			PlayerPrefs.SetInt("LevelDone",LevelArea.LevelPlay);
			LevelArea.lastState[LevelArea.Stage]=new Vector3(0,0,0);
			}
			}
			
			else
			
			LevelArea.Stage++;
			
			finish =true;
			
			
			
		}
		
		/// <summary>
		/// Goes back one stage by reloading scene 1, which runs Start again with the lower Stage.
		/// </summary>
		public void BackStage()
		{
			LevelArea.Stage--;
			Debug.Log("jalan"+LevelArea.Stage);
			Application.LoadLevel(1);
		}
		
	public void Restart()
	
	{
		Application.LoadLevel(Level);
	}
	
	public void GoToMenu()
	{
		Application.LoadLevel(3);
	}
	
	public void LevelUp()
	{
		Debug.Log("oasd");
		PlayerPrefs.SetInt("Level",Level);
	}
	
	 void OnCollisionEnter2D (Collision2D target)
	 {
		 
		
		// Runs when something collides with this manager's own object. A Finish-tagged object is
		// destroyed and winS is set to 1, which Finish returns; before that, Finish returns 0.
		if(target.gameObject.tag =="Finish")
		{
		Destroy (target.gameObject);
		PlayerController.FLY();
		winS =1;
		}
	 }
	public int Finish()
	{
		return winS;
	}
}
