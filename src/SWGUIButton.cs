using UnityEngine;
using ObnoTia;

/// <summary>
/// ButtonReact = Type,
/// OnClick = Callback function type when touched.
/// </summary>
public class SWGUIButton : MonoBehaviour
{
	public Color normalColor = Color.white;
	public Vector2 normalSize = Vector2.one;
	public Color clickColor = Color.white;
	public Vector2 clickSize = new Vector3(1.1f, 1.1f);
    /// <summary>
    /// ButtonReact is a selection of type each Button work with.
    /// </summary>
    public enum ButtonReact
    {
        /// <summary>
        /// (Defult).
        /// </summary>
        SpriteColorSize,

        /// <summary>
        /// Play animation when touched.
        /// </summary>
        UsingAnimation,

        /// <summary>
        /// (Not being used now, just update next version you don't need to make).
        /// </summary>
        Both
    }
    
	string touchName = "";

    private bool isTouch = false;

    /// <summary>
	/// Unity are to set this property from GUI.
	/// </summary>
    public ButtonReact buttonReactor;

    [Header("Sprite Color Size")] // Unity's header.
	public Transform buttonTrans;
	public Collider2D collidere;
	public SpriteRenderer spriteRenderer;
    
	public Camera camerane;

    [Header("Animation")] // Unity's header.
    public Animation animatione;

    public string toNormalAnimation;
    public string toDownAnimation;
    public string toUpAnimation;
    public AnimationPlayMode playMode;

    /// <summary>
    /// Callback function this is optional field.
    /// </summary>
    public delegate void OnClick();
    public OnClick onClick;

    public Sprite spriteUp;
    public Sprite spritePush;
	
	// Use this for initialization
	void Awake ()
	{
		// Unassigned references fall back to components on this object or the main camera; without
		// a collider or camera the pointer handlers are never registered.
		if(collidere == null)
		{
			collidere = GetComponent<Collider2D>();
		}
		
		if(camerane == null)
		{
			camerane = Camera.main;
		}
		
		if(spriteRenderer == null)
		{
			spriteRenderer = GetComponent<SpriteRenderer>();
		}
		
		if(buttonTrans == null)
		{
			buttonTrans = transform;
		}
		
		if(collidere != null && camerane != null)
		{
			SWGUI.Button2D(collidere).
				OnPointerDown((Object obj)=>{
				if(spriteRenderer != null)
				{
					spriteRenderer.color = clickColor;
				}
				LogicInput();
				TouchInput();
				
				if(buttonTrans != null)
				{
					buttonTrans.localScale = new Vector3(clickSize.x,clickSize.y , 1.0f);
					if(spriteUp != null && spritePush != null)
					{
						Debug.Log("ok");
						GetComponent<SpriteRenderer>().sprite = spritePush;

					 }
				}
				
			}).
				OnPointerUp((Object obj)=>{
				
                if(spriteRenderer != null)
				{
					touchName = "";
					spriteRenderer.color = normalColor;
				}
				
				if(buttonTrans != null)
				{
					// Z is forced to 1 because the size fields are two-dimensional.
					buttonTrans.localScale = new Vector3(normalSize.x, normalSize.y , 1.0f);
                 }
				
				// onClick fires on release only, never on cancel, and after the visuals reset.
				if(onClick != null)
				{
					onClick();
				}
				
			}).
				OnPointerCancel((Object obj)=>{
				if(spriteRenderer != null)
				{
					touchName = "";
					spriteRenderer.color = normalColor;
				}
				
				if(buttonTrans != null)
				{
					buttonTrans.localScale = new Vector3(normalSize.x, normalSize.y , 1.0f);
				}
			}).
				SetMainCamera(camerane).
				SetMultiPoint().
				SetAllowedIndex(-1);// It means all fingers can touch the button at the same time.
		}
	}
	
	// Update is called once per frame
    void Update()
    {
        // Held movement repeats every frame only while touchName matches this object's name, which
        // LogicInput sets for LEFT, UP and RIGHT and pointer up or cancel clears.
        if (Input.GetMouseButton(0) && touchName == name)
        {
            LogicInput();
        }

        if (spriteUp != null && spritePush != null)
        {


          // Exact float comparison: the pushed sprite reverts once the x scale is back at
          // normalSize.x, that is after release.
          if (transform.localScale.x == normalSize.x)
          {
              GetComponent<SpriteRenderer>().sprite = spriteUp;

          }
        }
        isTouch = false;
        if (Input.GetKeyDown(KeyCode.Joystick1Button0) == true)
        {
            
            LevelManager.Instance.Restart();
            // The same reset as the Reload button, here bound to the first joystick button.
            Player.Instance.countKunci = -1;
            PlayarDatabase.count = -1;
        }
	}

    /// <summary>
    /// TouchInput fo handlering when touched in update.
    /// </summary>
    void TouchInput()
    {
        isTouch = true;
        // Actions are chosen by the GameObject name, so renaming an object in the scene silently
        // unbinds it; names are case-sensitive.
        switch (name)
        {
            case "Reload":
                LevelManager.Instance.Restart();
               
               
                Player.Instance.countKunci = -1;
                PlayarDatabase.count = -1;
                
                break;
		case "Menu":
            LevelManager.Instance.GoToMenu();
			break;
		case "No":
				Menumanager.screen = "menu";
				Menumanager.Instance.Back(0);
				
			break;
		case "Yes":
			Application.Quit();
			break;
		case "Ratting":
            string url="https://play.google.com/store/apps/details?id=com.Gartelio.GatotKaca";
            Application.OpenURL(url);
                
            PlayerPrefs.SetInt("rate", 1);
			break;
		case "fb":
				
			CHFacebook.ShareScoreOnFB("Saya sudah mati sebanyak "+ LevelArea.dieCount +" kali dan sudah level"+LevelArea.LevelPlay+" Download dan mainkan Legend Of Gatot Kaca"); 
			
			break;
          case "Serang":
            Player.Instance.Serang();
            break;
        }
    }

    void LogicInput()
    {
        if (name == "LEFT")
        {
            touchName = name;
            PlayerController.GoLeft();
        }

        if (name == "UP")
        {
            touchName = name;
            PlayerController.Fly();
        }

        if (name == "RIGHT")
        {
            touchName = name;
            PlayerController.GoRight();
        }

        // Unlike the movement names, jump2 fires once and then deactivates its own object, so it
        // leaves touchName unset.
        if (name == "jump2")
        {
                      
              
                    LifeTime.Instance.InviniteBooster();
                    gameObject.SetActive(false);
                    
                    
        }
    }
}
