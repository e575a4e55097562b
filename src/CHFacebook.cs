using UnityEngine;

public class CHFacebook {
	/// <summary>
	/// Posts the text as a feed story through the Facebook SDK.
	/// </summary>
	public static void ShareScoreOnFB(string text){
		FB.Feed(text);
	}
}
