/*
 * Drives the final boss level through Run's script lines and checks objects by name, their
 * positions, tags and values. The first test follows one fight from the camera letting go to the
 * win screen. The other two check that the boss is absent off level 28 and that a camera shake
 * ends where it began.
 */
using UnityEngine;
using Xunit;

public class BossTests : GameTest
{
	public BossTests() : base(1) { }

	[Fact]
	public void TheFinalBossTakesTheFireLaughsAfterFourHitsAndDiesIntoTheExit()
	{
		// LevelPlay is set before Load; TheBossStaysOnlyOnLevel28 leaves it unset and finds no
		// ButoFinal.
		LevelArea.LevelPlay = 28;
		Load(1);
		var buto = Get<ButoFinal>("ButoFinal");
		Run("frames 150", "key right 120");
		Assert.False(Get<CameraFollow>("Main Camera").folow);
		Assert.NotNull(Obj("TahanPlayer(Clone)"));
		Run("frames 380");
		Assert.Equal(4, buto.SisaNyawa);
		Assert.Equal(0.8, Get<Transform>("Nyawa").localScale.x, 0.001);
		Run("frames 180");
		Assert.Equal(2, Get<Animator>("ButoFinal").GetInteger("buto"));
		Assert.NotNull(Obj("BatuTempat(Clone)"));
		Run("frames 100");
		Assert.True(Pos("Kekuatan(Clone)").x < 11);
		Assert.Equal("Finish", buto.tag);
		Assert.NotNull(Obj("ButoFinal/Mati"));
		Run("frames 121");
		Assert.Equal(0.64, Get<Transform>("kris").localScale.x, 0.01);
		Run("key right 30");
		Assert.Equal(29, LevelArea.LevelPlay);
		Assert.NotNull(Obj("Win(Clone)"));
	}

	[Fact]
	public void TheBossStaysOnlyOnLevel28()
	{
		Run("frames 2");
		Assert.Null(Obj("ButoFinal"));
	}

	[Fact]
	public void TheCameraShakesAndComesBackWhereItStood()
	{
		Run("frames 60");
		Vector3 stood = Pos("Main Camera");
		Run("send \"Main Camera\" Gempa", "frames 3");
		Assert.NotEqual(stood, Pos("Main Camera"));
		Run("frames 20");
		// Vector3's Equals treats vectors as equal when their squared distance is below 1e-10, so
		// small float drift after the shake still passes.
		Assert.Equal(stood, Pos("Main Camera"));
	}
}
