/*
 * Checks the level scene's touch buttons, and each test starts from scene 1 loaded fresh by the
 * GameTest constructor. The first two tests press scene buttons with a finger or a touch command,
 * then check the button's scale, sprite and click count. The third feeds pointer phases straight
 * into two SWGUIParam2D objects that share one collider, and logs their events to a string.
 */
using ObnoTia;
using UnityEngine;
using Xunit;

public class ButtonTests : GameTest
{
	public ButtonTests() : base(1) { }

	/// <summary>
	/// Projects a named object's world position through the main camera, so a finger lands exactly
	/// on it.
	/// </summary>
	static Vector2 Screen(string name) { return Camera.main.WorldToScreenPoint(Pos(name)); }

	[Fact]
	public void AFingerPressesAButtonAndLiftingInsideReleasesItAndClicks()
	{
		Run("frames 60");
		int clicks = 0;
		Get<SWGUIButton>("UP").onClick = () => clicks++;
		Input.PutFinger(Screen("UP"));
		Host.Frames(3);
		Assert.Equal(1.1, Get<Transform>("UP").localScale.x, 0.001);
		Assert.Equal("UPPush", Sprite("UP"));
		Input.LiftFinger();
		Host.Frames(2);
		Assert.Equal(1, Get<Transform>("UP").localScale.x, 0.001);
		Assert.Equal("UPUp", Sprite("UP"));
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void LiftingOutsideCancelsWithoutAClick()
	{
		// Switches to the menu scene, where the Escape key raises the exit dialog that holds the
		// No button.
		Load(3);
		Run("frames 25", "key Escape", "frames 30");
		int clicks = 0;
		Get<SWGUIButton>("No").onClick = () => clicks++;
		Run("touch No");
		Assert.Equal(20, Pos("No").y, 0.001);
		Assert.Equal(1, Get<Transform>("No").localScale.x, 0.001);
		Assert.Equal(0, clicks);
	}

	[Fact]
	public void OnlyAllowedFingersPressAndOneFingerHoldsOneSingleButton()
	{
		Run("frames 60");
		var box = Get<BoxCollider2D>("Reload");
		var first = new SWGUIParam2D(box);
		var second = new SWGUIParam2D(box);
		string events = "";
		foreach (var button in new[] { first, second })
			button.OnPointerDown(o => events += "down ").OnPointerUp(o => events += "up ").OnPointerCancel(o => events += "cancel ");
		Vector2 on = Screen("Reload"), off = Vector2.zero;
		first.ApplyPointer(1, on, SWGUIPointPhase.Down);
		first.ApplyPointer(0, on, SWGUIPointPhase.Down);
		second.ApplyPointer(0, on, SWGUIPointPhase.Down);
		// Finger 1 is refused, so the first object is pressed by finger 0. The second object's
		// finger-0 press is refused while the first holds that finger, which leaves a single down.
		Assert.Equal("down ", events);
		second.SetMultiPoint().ApplyPointer(0, on, SWGUIPointPhase.Down);
		first.ApplyPointer(1, on, SWGUIPointPhase.Up);
		first.ApplyPointer(0, off, SWGUIPointPhase.Up);
		second.ApplyPointer(0, on, SWGUIPointPhase.Up);
		// After SetMultiPoint the second object takes finger 0 too. Lifting finger 1 does nothing,
		// and finger 0 lifting off the collider cancels the first object instead of releasing it.
		Assert.Equal("down down cancel up ", events);
		Assert.Equal(0, SWGUI.slot);
	}
}
