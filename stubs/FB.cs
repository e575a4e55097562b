// Stand-in for the Facebook SDK's FB class (not the SDK): nothing is posted; it logs the feed story it would post.
using UnityEngine;

public static class FB
{
	public static void Feed(string linkDescription)
	{
		Debug.Log("Facebook feed: " + linkDescription);
	}
}
