// Stand-in for the Vserv ad SDK's Unity class (not the SDK): there is no ad server. It logs what it is asked to
// do and answers the named callback object by SendMessage in the next frame, as the plug-in does, so the project's
// handlers run.
using UnityEngine;

public class VservPlugin
{
	string zoneId;
	int kind;
	int position;
	string handlerName;

	/// <summary>kind 0 is a banner, 1 a full-screen ad.</summary>
	public VservPlugin(string zoneId, int kind)
	{
		this.zoneId = zoneId;
		this.kind = kind;
	}

	string Ad { get { return "Vserv " + (kind == 0 ? "banner" : "full-screen ad") + " zone " + zoneId; } }

	void Answer(string method)
	{
		if (handlerName != null) Host.SendMessageLater(handlerName, method, zoneId);
	}

	public void setCallbackHandlerName(string name) { handlerName = name; }
	public void loadAd() { Debug.Log(Ad + ": loadAd" + (kind == 0 ? " at position " + position : "")); Answer("adViewDidLoadAd"); }
	public void cacheAd() { Debug.Log(Ad + ": cacheAd"); Answer("adViewDidCacheAd"); }
	public void showAd() { Debug.Log(Ad + ": showAd" + (kind == 0 ? " at position " + position : "")); }
	public void setAdListener() { Debug.Log(Ad + ": setAdListener"); }
	public void setDisplayOffline(bool offline) { Debug.Log(Ad + ": setDisplayOffline " + offline); }
	public void setViewMandatoryListener() { Debug.Log(Ad + ": setViewMandatoryListener"); }
	public void setPosition(int position) { this.position = position; }
	public void setRefresh(bool refresh) { Debug.Log(Ad + ": setRefresh " + refresh); }
	public void setTimeOut(int seconds) { Debug.Log(Ad + ": setTimeOut " + seconds); }
	public void pauseRefresh() { Debug.Log(Ad + ": pauseRefresh"); }
	public void resumeRefresh() { Debug.Log(Ad + ": resumeRefresh"); }
}
