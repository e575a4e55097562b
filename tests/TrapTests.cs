/*
 * Checks the level-1 traps and hazards: AlienB, AlienC's shots, ButoSerang, the spike, the torch
 * and rock, the hidden brick, the drifting flame and the jump effect. Events fire through send
 * commands that name the clone and the method, and State reads an Animator integer parameter.
 */
using UnityEngine;
using Xunit;

public class TrapTests : GameTest
{
	public TrapTests() : base(1) { }

	static int State(string name, string parameter) { return Get<Animator>(name).GetInteger(parameter); }

	[Fact]
	public void AlienBExplodesThePlayerOnlyAfterItsAttackEvent()
	{
		// A jump near AlienB sets its AnimState to 1, which drops back to 0 within 30 frames. The
		// player survives until Attack is sent, and after that the next jump near it is fatal.
		Run("frames 150", "key right 370", "key up 12", "frames 5");
		Assert.Equal(1, State("AlienB(Clone)", "AnimState"));
		Run("frames 30");
		Assert.Equal(0, State("AlienB(Clone)", "AnimState"));
		Assert.NotNull(Obj("Player 1"));
		Run("send AlienB(Clone) Attack", "key up 12", "frames 10");
		Assert.Null(Obj("Player 1"));
		Assert.Equal(1, LevelArea.dieCount);
	}

	[Fact]
	public void AlienCFiresEveryThreeSecondsAndTheHiddenBrickBreaksTheShot()
	{
		// After 155 frames the shot sits at x 30.8, and 100 frames later it has drifted to 26.8.
		// The hidden brick destroys it within 40 more frames, and a new shot is out 10 frames
		// after that.
		Run("frames 155");
		Assert.Equal(30.8, Pos("Projectile(Clone)").x, 0.1);
		Run("frames 100");
		Assert.Equal(26.8, Pos("Projectile(Clone)").x, 0.1);
		Run("frames 40");
		Assert.Null(Obj("Projectile(Clone)"));
		Run("frames 10");
		Assert.Equal(1, Count("Projectile(Clone)"));
	}

	[Fact]
	public void ButoSerangHopsOnSerangChangesStateAfterThreeWeaponHitsAndMatiRemovesIt()
	{
		Run("frames 150", "key right 370", "frames 30");
		// Three jumps with 45-frame waits count as three weapon hits, which brings ButoState to 3.
		for (int i = 0; i < 3; i++) Run("key up 12", "frames 45");
		Assert.Equal(3, State("ButoSerang(Clone)", "ButoState"));
		Vector3 before = Pos("ButoSerang(Clone)");
		Run("send ButoSerang(Clone) Serang", "frames 10");
		Assert.True(Pos("ButoSerang(Clone)").y > before.y + 0.05f);
		Run("send ButoSerang(Clone) Mati", "frames 1");
		Assert.Null(Obj("ButoSerang(Clone)"));
	}

	[Fact]
	public void TheSpikeIsDeadlyOnlyBetweenSerangAndDiam()
	{
		Run("send BatuDuri(Clone) Serang");
		Assert.Equal("Deadly", Obj("BatuDuri(Clone)").tag);
		// After diam the spike no longer kills, so the player walks past it beyond x 11.5.
		Run("send BatuDuri(Clone) diam", "frames 150", "key right 150");
		Assert.True(Pos("Player 1").x > 11.5f);
	}

	[Fact]
	public void TheTorchThrowsFireAndTheRockFallsWhenThePlayerComesNear()
	{
		// Coming near, the player sets off the torch's fire past x 14, removes the rock's holder
		// and drops the rock below y -9.
		Run("frames 150", "key right 200");
		Assert.True(Pos("apiSerang(Clone)").x > 14);
		Assert.Null(Obj("BatuTempat(Clone)/penahan"));
		Assert.True(Pos("Batu").y < -9);
		Run("key right 70");
		Assert.Null(Obj("BatuTempat(Clone)"));
	}

	[Fact]
	public void TheHiddenBrickShowsWhenThePlayerHitsIt()
	{
		Run("frames 150", "key right 300");
		Assert.Equal("bata", Sprite("bata(Clone)"));
		Run("key up 12", "frames 5");
		Assert.Equal("batu", Sprite("bata(Clone)"));
	}

	[Fact]
	public void TheFlameDriftsWithTheKeysAndBurnsAway()
	{
		float x = Pos("apiDapat(Clone)").x;
		Run("frames 150");
		Assert.True(Pos("apiDapat(Clone)").x < x);
		x = Pos("apiDapat(Clone)").x;
		Run("key right 30");
		Assert.True(Pos("apiDapat(Clone)").x > x);
		Run("send apiDapat(Clone) Hilang", "frames 1");
		Assert.Null(Obj("apiDapat(Clone)"));
	}

	[Fact]
	public void AJumpLeavesAnEffectForOneSecond()
	{
		Run("frames 150", "key up 1");
		Assert.NotNull(Obj("effctJumps(Clone)"));
		Run("frames 50");
		Assert.Null(Obj("effctJumps(Clone)"));
		Run("key right 130", "frames 45", "key up 1", "frames 60");
		// The player lands back on the ground at y -11.05 after a later jump.
		Assert.Equal(-11.05, Pos("Player 1").y, 0.05);
	}
}
