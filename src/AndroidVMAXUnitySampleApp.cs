/*
 * Controls two ad plugin objects, a banner and an interstitial, from four on-screen buttons that
 * load or cache ads. Both plugins are given this GameObject's name as their callback handler, so
 * the public methods below receive their results. isBannerAd records which kind was cached last,
 * so adViewDidCacheAd shows the matching ad. Ad refresh is paused and resumed with the app's pause
 * state.
 */
using UnityEngine;

public class AndroidVMAXUnitySampleApp : MonoBehaviour
{
	VservPlugin vservPluginBanner;
	VservPlugin vservPluginInterstitial;
	
	bool isBannerAd;
	
	int fontSize = 20;
	/// <summary>
	/// Passed to setPosition for the banner, both when it is loaded and when a cached banner is
	/// shown.
	/// </summary>
	int position = 8;
	
	
	void Start () 
	{
		vservPluginBanner = new VservPlugin ("20846", 0);	
		vservPluginInterstitial = new VservPlugin ("8063", 1);
		// Results are sent back by this GameObject's name, which is why the object is kept alive
		// in Awake.
		vservPluginInterstitial.setCallbackHandlerName( gameObject.name);
		vservPluginBanner.setCallbackHandlerName( gameObject.name);


	}

	// Update is called once per frame
	void Update () {

		if ( Input.GetKeyUp(KeyCode.Escape)) {
			Application.Quit();
		}
	}
	void Awake () {
		// Keeps the object across scene loads, so the handler name set in Start still finds it.
		DontDestroyOnLoad (this);
	}


	void OnGUI(){  
		GUILayout.BeginArea(new Rect(10,40, Screen.width,700));

		GUILayout.BeginHorizontal();

		{			
			// This changes the shared GUI skin, so every button drawn after this line uses the new
			// font size.
			GUI.skin.button.fontSize = fontSize; 


			if (GUI.Button(new Rect(10, 80, Screen.width-30, 50), "loadAd(Interstitial)")) {					
				vservPluginInterstitial.loadAd();				
				vservPluginInterstitial.setAdListener();			
				vservPluginInterstitial.setDisplayOffline(true);
				vservPluginInterstitial.setViewMandatoryListener();

			}
			
			if (GUI.Button(new Rect(10, 170, Screen.width-30, 50), "loadAd(banner) ")) {					
				vservPluginBanner.setPosition(position);
				vservPluginBanner.loadAd();
				vservPluginBanner.setAdListener();		
			}
			
			if (GUI.Button(new Rect(10, 260, Screen.width-30, 50), "cacheAd(Interstitial)")) {		
				vservPluginInterstitial.setRefresh (false);
				vservPluginInterstitial.cacheAd();
				// Only the cache buttons set this flag, because adViewDidCacheAd reads it to
				// choose which plugin to show. The load buttons leave it as it was.
				isBannerAd = false;
				vservPluginInterstitial.setAdListener();

			}
			
			if (GUI.Button(new Rect(10, 350, Screen.width-30, 50), "cacheAd(Banner)")) {					
				vservPluginBanner.setRefresh (false);
				vservPluginBanner.cacheAd();
				isBannerAd = true;
				vservPluginBanner.setAdListener();
			}


			
		}
		
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
	}


	/// <summary>
	/// The banner and interstitial are handled separately. The null checks cover a pause that
	/// arrives before Start has created the plugins.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		
		if (pauseStatus == true) {
			if (vservPluginBanner != null) {
				vservPluginBanner.pauseRefresh();
			}
		} else {	
			if (vservPluginBanner != null) {
				vservPluginBanner.resumeRefresh();
			}
		}
		
		if (pauseStatus == true) {
			if (vservPluginInterstitial != null) {
				vservPluginInterstitial.pauseRefresh();
			}
		} else {	
			if (vservPluginInterstitial != null) {
				vservPluginInterstitial.resumeRefresh();
			}
		}
	}	
	
	/// <summary>
	/// This callback and the ones that follow only log. Their string argument is ignored, except
	/// that adViewDidCacheAd appends it to its log.
	/// </summary>
	public void didFailedToLoadAd (string unusedMessae)
	{
		Debug.Log("didFailedToLoadAd Loaded Successfully");
	}

	public void AdStateChanged (string unusedMessae)
	{
		Debug.Log("AdStateChanged Loaded Successfully");
	}
	/// <summary>
	/// Shows the ad that was just cached, moving the banner into position first. If both kinds were
	/// cached one after the other, only the kind from the last cache button pressed is shown.
	/// </summary>
	public void adViewDidCacheAd (string unusedMessae)
	{
		if (isBannerAd) {
			Debug.Log("banner ad cached called");
			vservPluginBanner.setPosition(position);
			vservPluginBanner.showAd();
		} else {
			Debug.Log("Full screen ad cached called");
			
			
			vservPluginInterstitial.showAd ();
		}
		Debug.Log("adViewDidCacheAd Loaded Successfully"+unusedMessae);
	}

	public void adViewDidLoadAd (string unusedMessae)
	{
		Debug.Log("adViewDidLoadAd Loaded Successfully");
	}

	/// <summary>
	/// Uses the same isBannerAd flag to report which kind of cache failed.
	/// </summary>
	public void didFailedToCacheAd (string unusedMessae)
	{
		if (isBannerAd) {
			Debug.Log("banner ad cache failed");
		} else {
			Debug.Log("Full screen ad cached failed");
		}
	}

	public void didInteractWithAd (string unusedMessae)
	{
		Debug.Log("didInteractWithAd Loaded Successfully");
	}

	public void willDismissOverlay (string unusedMessae)
	{
		Debug.Log("willDismissOverlay Loaded Successfully");
	}

	public void willLeaveApp (string unusedMessae)
	{
		Debug.Log("willLeaveApp Loaded Successfully");
	}

	public void willPresentOverlay (string unusedMessae)
	{
		Debug.Log("willPresentOverlay Loaded Successfully");
	}

	public void onConnectionFailure (string unusedMessae)
	{
		Debug.Log("onConnectionFailure Loaded Successfully");
	}
}
