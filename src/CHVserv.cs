using UnityEngine;

/// <summary>
/// Holds one ad plugin, full-screen when IsFullBanner is set and a banner otherwise; Instance
/// points to the copy that started last.
/// </summary>
public class CHVserv :MonoBehaviour {
	static CHVserv myInstance;
	// Use this for initialization
	public int Age;
	public string City=null;
	public int PosBanner;
	//Full screen tambah mahap
	public string IDBilBoard;
	//mentabkan banner
	public string IDBanner;
	private VservPlugin vservPluginBanner;
	//jika id banner full banner
	public bool IsFullBanner;

	
	public static CHVserv Instance
	{
		get { return myInstance; }
	}
	void Start () {
		myInstance = this;
		if (IsFullBanner) {
			vservPluginBanner = new VservPlugin (IDBilBoard,1);
		} else {
			vservPluginBanner = new VservPlugin (IDBanner,0);
		}

	}
	int time = -3 ;
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Must not be called before Start, which creates the plugin; position 8 is applied only to the
	/// banner.
	/// </summary>
	public void ShowAdd(){
		if (!IsFullBanner) {
			vservPluginBanner.setPosition (8);
		}
		vservPluginBanner.loadAd ();
		vservPluginBanner.setTimeOut(10);
		

	}
}
