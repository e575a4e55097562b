/*
 * Two small scene checks. The credits scene's Ratting object tracks the credit's y, and a tap
 * returns to the menu. The ad demo scene's buttons are tapped by pixel coordinates, and its ad
 * calls are counted in the captured log.
 */
using UnityEngine;
using Xunit;

public class CreditsTests : GameTest
{
	public CreditsTests() : base(2) { }

	[Fact]
	public void RattingFollowsTheCreditAndATapOpensTheMenu()
	{
		Get<Transform>("credit").position = new Vector3(0, 3, 0);
		Run("frames 1");
		Assert.Equal(3, Pos("Ratting").y, 0.001);
		Run("tap 400 240");
		Assert.Equal(3, Application.loadedLevel);
	}
}

public class AdDemoTests : GameTest
{
	public AdDemoTests() : base(0) { }

	[Fact]
	public void TheButtonsLoadOrCacheAdsAndTheCachedAdIsShownOnTheCallback()
	{
		Run("tap 400 335", "tap 400 245", "tap 400 155", "frames 1");
		Assert.Equal(1, Logged("full-screen ad zone 8063: loadAd"));
		Assert.Equal(1, Logged("banner zone 20846: loadAd at position 8"));
		Assert.Equal(2, Logged("adViewDidLoadAd"));
		Assert.Equal(1, Logged("full-screen ad zone 8063: showAd"));
		Run("tap 400 65", "frames 1");
		Assert.Equal(1, Logged("banner ad cached called"));
		Assert.Equal(1, Logged("banner zone 20846: showAd at position 8"));
	}

	[Fact]
	public void PausingTheAppPausesTheRefreshAndEscapeQuits()
	{
		// A single pause message logs pauseRefresh twice, and resuming logs resumeRefresh twice.
		Run("send VMAXSample OnApplicationPause true");
		Assert.Equal(2, Logged("pauseRefresh"));
		Run("send VMAXSample OnApplicationPause false");
		Assert.Equal(2, Logged("resumeRefresh"));
		Run("key Escape");
		Assert.True(Host.quit);
	}
}
