/*
 * Checks the menu scene: the title and buttons sliding in, the level panel and its paging, the
 * credits, the sound toggle and the exit confirmation. Each test starts with the menu freshly
 * loaded and counts on every slide finishing within the frames it runs before asserting positions.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	public MenuTests() : base(3) { }

	[Fact]
	public void TitleAndButtonsSlideInAndTheCharacterFollowsPlay()
	{
		// Right after loading, Play sits below y 0. Twenty-five frames bring it and the title to
		// rest, and the character stays 5 units to Play's left.
		Assert.True(Pos("Play").y < 0);
		Run("frames 25");
		Assert.Equal(5, Pos("Play").y, 0.05);
		Assert.Equal(8, Pos("judul").y, 0.05);
		Assert.Equal(1, Pos("Credit").y, 0.05);
		Assert.Equal(1, Pos("Sound").y, 0.05);
		Assert.Equal(Pos("Play").x - 5, Pos("character").x, 0.001);
		Assert.Equal(Pos("Play").y, Pos("character").y, 0.001);
	}

	[Fact]
	public void PlayOpensTheLevelPanelWhoseLevelOneButtonStartsTheLevel()
	{
		Run("frames 25", "touch Play", "frames 45");
		Assert.Equal(0, Pos("Level").y, 0.05);
		Assert.Equal(Pos("Level").y - 7, Pos("Next").y, 0.001);
		Assert.NotNull(Obj("level1"));
		Assert.Null(Obj("level2"));
		// Each Next press replaces the shown StateLevel object with the one for the next page.
		Run("touch Next", "frames 16");
		Assert.NotNull(Obj("StateLevel1"));
		Assert.Null(Obj("StateLevel0"));
		Run("touch level1", "frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Obj("Player 1"));
	}

	[Fact]
	public void NextPagesUpToTheLimitAndBackStepsDownThenLeaves()
	{
		Run("frames 25", "touch Play", "frames 45");
		// Three Next presses reach StateLevel3 and remove Next. Escape and Back each step down one
		// page, and Escape on page 0 slides the panel back to y -8.95 and restores Play.
		for (int i = 0; i < 3; i++) Run("touch Next", "frames 16");
		Assert.NotNull(Obj("StateLevel3"));
		Assert.Null(Obj("Next"));
		Run("key Escape");
		Assert.NotNull(Obj("StateLevel2"));
		Assert.Null(Obj("StateLevel3"));
		Assert.NotNull(Obj("Next"));
		Run("touch Back", "frames 16");
		Assert.NotNull(Obj("StateLevel1"));
		Run("key Escape");
		Assert.NotNull(Obj("StateLevel0"));
		Run("key Escape", "frames 30");
		Assert.Null(Obj("Back"));
		Assert.Null(Obj("Next"));
		Assert.Equal(-8.95, Pos("Level").y, 0.05);
		Assert.True(Pos("Play").y > 3);
	}

	[Fact]
	public void CreditSlidesTheCreditsInAndBackSlidesThemOut()
	{
		Assert.Null(Obj("creditShow"));
		Run("frames 25", "touch Credit", "frames 45");
		float shown = Pos("creditShow").y;
		Assert.True(shown > -4);
		Run("touch Back", "frames 45");
		Assert.True(Pos("creditShow").y < shown - 6);
	}

	[Fact]
	public void SoundTurnsTheMusicOffAndOnWithItsSprite()
	{
		// Each Sound press flips soundOn and stops or restarts the Menumanager's AudioSource, with
		// the sprite name following the new state.
		Run("frames 25", "touch Sound", "frames 16");
		Assert.False(LevelArea.soundOn);
		Assert.Equal("SoundOff", Sprite("Sound"));
		Assert.False(Get<AudioSource>("Menumanager").isPlaying);
		Run("touch Sound", "frames 16");
		Assert.True(LevelArea.soundOn);
		Assert.Equal("SoundOn", Sprite("Sound"));
		Assert.True(Get<AudioSource>("Menumanager").isPlaying);
	}

	[Fact]
	public void EscapeAsksToExitNoReturnsToTheMenuAndYesQuits()
	{
		// Escape raises the confirmation to y 0 and drops Play below 0. No sends the confirmation
		// to y 20 and Play back to 5, and only Yes sets Host.quit.
		Run("frames 25", "key Escape", "frames 30");
		Assert.Equal(0, Pos("confirmation").y, 0.001);
		Assert.True(Pos("Play").y < 0);
		Run("touch No", "frames 30");
		Assert.Equal(20, Pos("confirmation").y, 0.001);
		Assert.Equal(5, Pos("Play").y, 0.05);
		Assert.False(Host.quit);
		Run("key Escape", "frames 30", "touch Yes");
		Assert.True(Host.quit);
	}
}
