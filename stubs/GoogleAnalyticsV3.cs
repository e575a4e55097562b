// Stand-in for Google's analytics component (not Google's plug-in): nothing is sent; it logs the screen hits it would send.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Debug.Log("Analytics: session started"); }
	public void LogScreen(string title) { Debug.Log("Analytics: screen hit \"" + title + "\""); }
	public void DispatchHits() { Debug.Log("Analytics: dispatch"); }
}
