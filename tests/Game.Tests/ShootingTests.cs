/*
 * Tests that load level 1 or 3, or a hand-built player scene, then shoot crows by name and check
 * the score, the kill count, the animation clips, the patrol heading and the gamepad zoom. Zoom
 * and heading are read after each step so that every single change is checked.
 */
using UnityEngine;
using Xunit;

// The rules the shooting and crow jobs rest on.
public class ShootingTests : EngineTest
{
	/// <summary>
	/// Builds a minimal player with the controller components and a child camera, and gives that
	/// camera to a separate Gun object as its fpsCamera.
	/// </summary>
	static void GamepadPlayer()
	{
		GameObject player = new GameObject("Player");
		player.AddComponent<FPSController>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<GunHanddle>();
		player.AddComponent<GyroController>();
		GameObject eye = new GameObject("Camera");
		eye.transform.parent = player.transform;
		new GameObject("Gun").AddComponent<Gun>().fpsCamera = eye.AddComponent<Camera>();
	}

	/// <summary>
	/// Sets the axis for one frame and then releases it for one frame, so each call counts as one
	/// separate push.
	/// </summary>
	static void Push(float y)
	{
		Host.SetAxis("Y axis", y);
		Host.Step();
		Host.SetAxis("Y axis", 0);
		Host.Step();
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void GamepadZoomStepsInToTheWeaponsDepthAndBackOut(int weapon)
	{
		PlayerPrefs.SetInt("GamePadActive", 1);
		ShopController.weaponNumber = weapon;
		LoadScene(GamepadPlayer);
		// One push more than the weapon's depth checks the cap. For weapon 2 the index reads 1, 2,
		// then stays at 2.
		for (int step = 1; step <= weapon + 1; step++)
		{
			Push(-1);
			Assert.Equal(System.Math.Min(step, weapon), Gun.instancegun.IndexZoom);
		}
		Assert.True(Gun.Zooming);
		// Pushing the other way steps the index back down to 0 while zooming stays on; only the
		// final push ends zooming.
		for (int step = weapon - 1; step >= 0; step--)
		{
			Push(1);
			Assert.Equal(step, Gun.instancegun.IndexZoom);
			Assert.True(Gun.Zooming);
		}
		Push(1);
		Assert.False(Gun.Zooming);
	}

	[Fact]
	public void ACrowCountsOnceHoweverOftenItIsHit()
	{
		StartGame();
		PlayLevel(1);
		Shoot("Crow1");
		Shoot("Crow1");
		// A crow is worth 25 and the second hit adds nothing to the score or the kill count.
		Assert.Equal(25, DummyTarget.score);
		Assert.Equal(1, DummyTarget.noOfDeath);
		Assert.Equal("1 / 1", TextOf("Text_killed"));
	}

	[Theory]
	[InlineData("fly", "inAirDeathGoToFall")]
	[InlineData("idle1", "groundedDeath")]
	[InlineData("idle2", "inAirDeathGoToFall")]
	[InlineData("idle3", "groundedDeath")]
	public void TheDeathClipFollowsTheClipPlaying(string playing, string death)
	{
		StartGame();
		PlayLevel(1);
		Animation animation = Find("Crow1").GetComponent<Animation>();
		animation.Play(playing);
		Shoot("Crow1");
		Assert.True(animation.IsPlaying(death));
	}

	/// <summary>
	/// Returns the index of the waypoint the crow faces, to within 1e-3 of the unit direction, or
	/// -1 if it faces none.
	/// </summary>
	static int Heading(GameObject crow)
	{
		Transform[] points = crow.GetComponent<PatrolBehavior>().waypoints;
		for (int i = 0; i < points.Length; i++)
			if ((crow.transform.forward - (points[i].position - crow.transform.position).normalized).magnitude < 1e-3f) return i;
		return -1;
	}

	[Fact]
	public void AMoveWhenHitCrowFliesOnAtTheFirstHitAndDiesAtTheSecond()
	{
		PlayerPrefs.SetInt("UnlockLevel", 3);
		StartGame();
		PlayLevel(3);
		GameObject crow = Find("Crow3");
		// Half a second lets the crow turn toward its first waypoint before the heading is read.
		Host.Wait(0.5f);
		int heading = Heading(crow);
		Shoot("Crow3");
		Assert.False(crow.GetComponent<DummyTarget>().isDead);
		// Three waypoints are assumed, so the heading wraps: a crow heading to 2 turns to 0.
		Assert.Equal((heading + 1) % 3, Heading(crow));
		Assert.Equal(0, DummyTarget.score);
		Shoot("Crow3");
		Assert.True(crow.GetComponent<DummyTarget>().isDead);
		Assert.False(crow.GetComponent<PatrolBehavior>().enabled);
		Assert.Equal(25, DummyTarget.score);
	}

	[Fact]
	public void ACrowThatReachesTheTerrainIsRemoved()
	{
		StartGame();
		PlayLevel(1);
		// The trigger is sent directly with the terrain's collider; the crow must then vanish
		// between 3.9 and 4.1 seconds.
		Find("Crow1").SendMessage("OnTriggerEnter", Find("Terrain").GetComponent<Collider>());
		Host.Wait(3.9f);
		Assert.True(Active("Crow1"));
		Host.Wait(0.2f);
		Assert.False(Active("Crow1"));
	}

	[Fact]
	public void IdleCrowsCycleTheirClipsUntilDead()
	{
		StartGame();
		PlayLevel(1);
		Animation animation = Find("Crow1").GetComponent<Animation>();
		Assert.True(animation.IsPlaying("idle1"));
		// The idle clips change every 5 seconds in the order idle1, idle2, idle3 and back to
		// idle1, and after death the crow stays on groundedDeath.
		foreach (string clip in new[] { "idle2", "idle3", "idle1" })
		{
			Host.Wait(5);
			Assert.True(animation.IsPlaying(clip));
		}
		Shoot("Crow1");
		Host.Wait(5);
		Assert.True(animation.IsPlaying("groundedDeath"));
	}
}
