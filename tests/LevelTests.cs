/*
 * Exercises the level scene from start to finish: the layout built from the level grid, movement,
 * the booster, keys and doors, traps, deaths, stage exits, the pause menu, the HUD buttons and the
 * camera. Each test gets scene 1 loaded fresh with all statics reset, so edits to LevelArea grids
 * or Stage last only for that test. Keys pressed in the first frames after loading leave the
 * player in place, so most tests wait 150 frames before steering.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	public LevelTests() : base(1) { }

	[Fact]
	public void TheLevelIsLaidOutWithThePlayerOnTheStartAndOneScreenHit()
	{
		Run("frames 2");
		Assert.Equal(1, Pos("Player 1").x, 0.001);
		Assert.Equal(-11, Pos("Player 1").y, 0.1);
		Assert.Equal("Level 1", Get<Text>("LevelText").text);
		// Logged counts matches in the captured console output. Loading writes one screen-hit line
		// that carries the saved level count, and pressing U to switch to level 2 writes no second
		// one.
		Assert.Equal(1, Logged("screen hit \"Level Done! 0\""));
		Run("key U", "frames 2");
		Assert.Equal("Level 2", Get<Text>("LevelText").text);
		Assert.Equal(1, Logged("screen hit"));
	}

	[Fact]
	public void EachCodeLandsOnItsWorldPosition()
	{
		Run("frames 2");
		Assert.Equal(new Vector3(4, -10.5f, -2), Pos("0"));
		Assert.Equal(new Vector3(10, -11, 0), Pos("Collectable(Clone)"));
		Assert.Equal(new Vector3(14, -10, 0), Pos("obor(Clone)") + new Vector3(0, -1, 0));
		Assert.Equal(new Vector3(17, -11.5f, -1), Pos("BatuTempat(Clone)"));
		Assert.Equal(new Vector3(25, -9, -1), Pos("bata(Clone)"));
		Assert.Equal(new Vector3(31, -9, 0), Pos("AlienB(Clone)"));
		Assert.Equal(new Vector3(36, -11, 0), Pos("Finish(Clone)"));
		Assert.Equal(40, Count("beton(Clone)"));
		Assert.Equal(742, Count("latar(Clone)"));
		Assert.Equal(4, Count("cave0(Clone)"));
		Assert.Equal(4, Host.ActiveObjects().Count(o => o.name == "beton(Clone)" && (o.transform.position.x == 9 || o.transform.position.x == 28)));
	}

	[Fact]
	public void AfterTheStartUpWaitTheKeysWalkAndLiftThePlayer()
	{
		// A hundred frames of the right key straight after loading leave the player at x 1,
		// because input has no effect during the start-up wait.
		Run("key right 100");
		Assert.Equal(1, Pos("Player 1").x, 0.001);
		Run("frames 50", "key right 30");
		float x = Pos("Player 1").x;
		Assert.True(x > 2);
		Run("key left 20");
		Assert.True(Pos("Player 1").x < x);
		// Walking left flips the player by setting its x scale to -1.
		Assert.Equal(-1, Get<Transform>("Player 1").localScale.x);
		x = Pos("Player 1").x;
		Run("touch RIGHT 20");
		Assert.True(Pos("Player 1").x > x + 0.5f);
		Run("touch LEFT 20");
		Assert.True(Pos("Player 1").x < x + 0.5f);
		Run("touch Serang");
		Assert.Equal(15, Get<Animator>("Player 1").GetInteger("AnimState"));
		Run("key up 15");
		Assert.True(Pos("Player 1").y > -10);
	}

	[Fact]
	public void TheBoosterLiftsOnlyWhileItHasTimeAndRefillsAfter()
	{
		// Holding UP for 60 frames drains the LifeTime bar to zero or below. After that, a short
		// hold leaves the player on the ground at y -11.
		Run("frames 150", "touch UP 60");
		Assert.True(Get<Transform>("LifeTime").localScale.x <= 0);
		Run("frames 40", "touch UP 10");
		Assert.Equal(-11, Pos("Player 1").y, 0.1);
		Run("frames 150");
		Assert.True(Get<Transform>("LifeTime").localScale.x > 1);
		// Touching jump2 removes it and lifts the bar past 3, enough to carry the player above y
		// -5.
		Run("touch jump2", "touch UP 100");
		Assert.Null(Obj("jump2"));
		Assert.True(Get<Transform>("LifeTime").localScale.x > 3);
		Assert.True(Pos("Player 1").y > -5);
	}

	[Fact]
	public void AKeyGoesToTheHudAndOpensTheDoorOfItsName()
	{
		// Walking into the key moves it to the HUD as logoKunci0. Reaching door 0, which is tagged
		// pintu, uses up the key, shrinks the door's y scale and turns its collider into a
		// trigger, so the player gets past x 7.
		Run("frames 150", "key right 40");
		Assert.NotNull(Obj("logoKunci0"));
		Assert.Equal("kunci0", Sprite("logoKunci0"));
		Assert.Equal("pintu", Obj("0").tag);
		Run("key right 60");
		Assert.Null(Obj("logoKunci0"));
		Assert.True(Get<Transform>("0").localScale.y < 1);
		Assert.True(Get<BoxCollider2D>("0").isTrigger);
		Assert.True(Pos("Player 1").x > 7);
	}

	[Fact]
	public void HeldKeysComeBackOnTheNextLoadAndTheNextKeyTakesTheNextSlot()
	{
		// The key held when U loads the next level comes back as logoKunci0 while countKunci stays
		// 0. The next key takes slot 1, passing the door uses both, and no icon remains on stage
		// 2.
		Run("frames 150", "key right 40", "key U", "frames 30");
		Assert.NotNull(Obj("logoKunci0"));
		Assert.Equal(0, Player.Instance.countKunci);
		Run("frames 120", "key right 40");
		Assert.NotNull(Obj("logoKunci1"));
		Assert.Equal(1, Player.Instance.countKunci);
		Run("key right 60");
		Assert.Null(Obj("logoKunci0"));
		Assert.Null(Obj("logoKunci1"));
		Run("frames 60", "key right 400", "frames 150");
		Assert.Equal(2, LevelArea.Stage);
		Assert.Null(Obj("logoKunci0"));
	}

	[Fact]
	public void ACarriedKeyOpensItsDoorOnTheNextLoad()
	{
		// Edits a cell of the Level2 grid before that level loads. GameTest restores each static
		// array from a clone of its first value, so the change ends with this test.
		LevelArea.Level2[0, 444] = 17;
		Run("frames 150", "key right 40", "key U", "frames 150", "key right 100");
		Assert.Null(Obj("logoKunci0"));
		Assert.True(Get<BoxCollider2D>("0").isTrigger);
		Assert.True(Pos("Player 1").x > 7);
	}

	[Fact]
	public void AKeyRightOfItsDoorGetsItsSpriteAndUsedKeysLeaveTheOthersInOrder()
	{
		// The constructor's load ran before these edits, so the scene is loaded again for the
		// edited grid to take effect.
		LevelArea.Level1[0, 444] = 107;
		LevelArea.Level1[0, 447] = 106;
		Load(1);
		Run("frames 2");
		Assert.Equal("kunci0", Host.ActiveObjects().First(o => o.name == "0" && o.tag == "kunci").GetComponent<SpriteRenderer>().sprite.name);
		// After one key is used, the keys still held move down on the next level, so slots 0 and 1
		// show kunci1 and kunci2.
		LevelArea.Level1[0, 442] = 106;
		LevelArea.Level1[0, 443] = 93;
		LevelArea.Level1[0, 444] = 96;
		LevelArea.Level1[0, 445] = 105;
		LevelArea.Level1[0, 447] = 97;
		LevelArea.Level1[0, 449] = 107;
		LevelArea.Level1[0, 380] = 94;
		LevelArea.Level1[0, 381] = 104;
		Load(1);
		Run("frames 150", "key right 140");
		Assert.True(Pos("Player 1").x > 10);
		Assert.Equal(1, Player.Instance.countKunci);
		Assert.NotNull(Obj("logoKunci1"));
		Assert.Null(Obj("logoKunci2"));
		Run("key U", "frames 2");
		Assert.Equal("kunci1", Sprite("logoKunci0"));
		Assert.Equal("kunci2", Sprite("logoKunci1"));
	}

	[Fact]
	public void TheSpikeAfterItsSerangEventExplodesThePlayerOnce()
	{
		// Sending Serang arms the spike. Walking into it explodes the player into five BodyPart
		// pieces that fall and are gone 110 frames later.
		Run("frames 150", "send BatuDuri(Clone) Serang", "key right 150");
		Assert.Null(Obj("Player 1"));
		Assert.Equal(1, LevelArea.dieCount);
		Assert.Equal(5, Count("BodyPart(Clone)"));
		float y = Pos("BodyPart(Clone)").y;
		Run("frames 40");
		Assert.True(Pos("BodyPart(Clone)").y < y);
		Run("frames 70");
		Assert.Equal(0, Count("BodyPart(Clone)"));
	}

	[Fact]
	public void EveryThirdDeathShowsAnAdOnTheRestartedStage()
	{
		for (int death = 1; death <= 3; death++)
		{
			// OnExplode is sent twice in one frame, yet dieCount rises by one per round. Reload
			// restarts the stage, and only the third death logs the banner ad load.
			Run("frames 50", "send \"Player 1\" OnExplode", "send \"Player 1\" OnExplode", "touch Reload");
			Assert.Equal(death, LevelArea.dieCount);
			Assert.NotNull(Obj("Player 1"));
			Assert.Equal(death == 3, Logged("banner zone 20846: loadAd") > 0);
		}
	}

	[Fact]
	public void ExitsLeadToTheNextStageAndTheLastOneToTheCredits()
	{
		// The stage 1 exit moves to Stage 2 at x 2 with LevelPlay still 1. The stage 2 exit spawns
		// Win, bumps LevelPlay, resets Stage to 1, saves LevelDone, zooms the camera in and, 100
		// frames later, loads the credits scene.
		Run("frames 150", "key right 500");
		Assert.Equal(2, LevelArea.Stage);
		Assert.Equal(1, LevelArea.LevelPlay);
		Assert.Equal(2, Pos("Player 1").x, 0.001);
		Run("frames 150", "key right 80");
		Assert.NotNull(Obj("Win(Clone)"));
		Assert.Equal(2, LevelArea.LevelPlay);
		Assert.Equal(1, LevelArea.Stage);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelDone"));
		Assert.True(Get<Camera>("Main Camera").orthographicSize < 5);
		Run("frames 100");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void TheBackDoorReturnsToTheStageBefore()
	{
		// Setting Stage before reloading starts play on stage 2. Walking left through the back
		// door lands the player on stage 1 at x 1.
		LevelArea.Stage = 2;
		Load(1);
		Run("frames 150", "key left 40", "frames 1");
		Assert.Equal(1, LevelArea.Stage);
		Assert.Equal(1, Pos("Player 1").x, 0.001);
	}

	[Fact]
	public void OnlyANewHighestLevelIsSavedAndLoggedAgain()
	{
		// A saved 5 stays when level 2 is reached, and the following load writes no new screen-hit
		// line. Once LevelPlay is raised to 5, the finish saves 6 and the next load logs it.
		PlayerPrefs.SetInt("LevelDone", 5);
		LevelArea.Stage = 2;
		Load(1);
		Run("frames 150", "key right 80");
		Assert.Equal(2, LevelArea.LevelPlay);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelDone"));
		Load(1);
		Assert.Equal(1, Logged("screen hit"));
		LevelArea.LevelPlay = 5;
		LevelArea.Stage = 2;
		Load(1);
		Run("frames 150", "key right 80");
		Assert.Equal(6, PlayerPrefs.GetInt("LevelDone"));
		Load(1);
		Assert.Equal(1, Logged("screen hit \"Level Done! 6\""));
	}

	[Fact]
	public void PauseStopsTimeAndItsPanelResumesReloadsAndQuits()
	{
		// Pause sets timeScale to 0 and swaps its button for the panel. Reload and quit both bring
		// timeScale back to 1, reload brings a new LevelManager instance, and quit opens the menu
		// scene.
		Run("frames 60", "touch pause");
		Assert.NotNull(Obj("PausePanel"));
		Assert.Null(Obj("pause"));
		Assert.Equal(0, Time.timeScale);
		Run("touch resume");
		Assert.Null(Obj("PausePanel"));
		Assert.Equal(1, Time.timeScale);
		var manager = Get<LevelManager>("LevelManager");
		Run("key Escape", "touch reload");
		Assert.NotSame(manager, Get<LevelManager>("LevelManager"));
		Assert.Equal(1, Time.timeScale);
		Run("frames 50", "key Escape", "touch quit");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ThePauseMenusMusicTurnsTheLevelMusicOff()
	{
		Run("frames 60");
		Assert.True(Get<AudioSource>("LevelManager").isPlaying);
		Run("touch pause", "touch music");
		Assert.False(LevelArea.soundOn);
		Assert.Equal("musicOff", Sprite("music"));
		Assert.False(Get<AudioSource>("LevelManager").isPlaying);
	}

	[Fact]
	public void HudButtonsReloadRateShareAndOpenTheMenu()
	{
		// Reload puts the player back at x 1 and drops the held key, so the key is picked up into
		// slot 0 again.
		Run("frames 150", "key right 55", "touch Reload");
		Assert.Equal(1, Pos("Player 1").x, 0.001);
		Run("frames 160");
		Assert.Null(Obj("logoKunci0"));
		Run("key right 55");
		Assert.Equal("kunci0", Sprite("logoKunci0"));
		Assert.Null(Obj("logoKunci1"));
		// Ratting stores rate as 1 and opens the store page, and fb posts a feed text that holds
		// the death count and the level.
		Run("touch Ratting", "touch fb");
		Assert.Equal(1, PlayerPrefs.GetInt("rate"));
		Assert.Equal(1, Logged("OpenURL https://play.google.com/store/apps/details?id="));
		Assert.Equal(1, Logged("Facebook feed: Saya sudah mati sebanyak 0 kali dan sudah level1 "));
		Run("touch Menu", "frames 1");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TheCameraFollowsAboveThePlayerAndTheBoundsFollowIt()
	{
		// LEFT appears only after the start-up wait. The camera sits at z -4.31, one unit above
		// the player, and Batas keeps the player's height.
		Run("frames 2");
		Assert.Null(Obj("LEFT"));
		Run("frames 50");
		Assert.NotNull(Obj("LEFT"));
		Assert.Equal(-4.31, Pos("Main Camera").z, 0.01);
		Assert.Equal(Pos("Player 1").y + 1, Pos("Main Camera").y, 0.001);
		Assert.Equal(Pos("Player 1").y, Pos("Batas").y, 0.001);
		Assert.Equal(120, Get<Transform>("Navigasi").childCount);
		Assert.Equal(150, Get<Transform>("BatasAtas").childCount);
		// At the far right Navigasi and Batas stand at x 43 and x 20, and walking back returns
		// them to 0 and 10.
		Run("frames 100", "key right 300");
		Assert.Equal(Pos("Player 1").x, Pos("Main Camera").x, 0.001);
		Assert.Equal(43, Pos("Navigasi").x, 0.001);
		Assert.Equal(20, Pos("Batas").x, 0.001);
		Run("key left 100");
		Assert.Equal(0, Pos("Navigasi").x, 0.001);
		Assert.Equal(10, Pos("Batas").x, 0.001);
	}

	[Fact]
	public void APickupAddsToTheScoreAndDisappears()
	{
		Run("frames 150", "key right 130");
		Assert.Equal("1", Get<TextMesh>("Score").text);
		Assert.Null(Obj("Collectable(Clone)"));
	}

	[Fact]
	public void MovingAreaBringsTheNextLayersCaveBlocksIntoView()
	{
		Run("frames 2", "send LevelManager MovingArea true", "send LevelManager MovingArea false");
		// Positions are sorted so the comparison doesn't depend on the order in which
		// ActiveObjects returns them.
		float[] moved = Host.ActiveObjects().Where(o => o.name == "cave0(Clone)" || o.name == "cave2(Clone)").Select(o => o.transform.position.x).OrderBy(x => x).ToArray();
		Assert.Equal(new float[] { 21, 22, 24, 25, 39, 40, 42, 43 }, moved);
	}

	[Fact]
	public void LevelUpSavesTheCountTheLevelSelectReads()
	{
		// LevelUp saves the count that the menu's level panel reads, so the panel shows level2 in
		// place of level1.
		Run("frames 50", "send LevelManager LevelUp", "touch Menu", "frames 25", "touch Play", "frames 45");
		Assert.NotNull(Obj("level2"));
		Assert.Null(Obj("level1"));
	}
}
