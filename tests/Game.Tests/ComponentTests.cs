/*
 * Adds single game components to bare GameObjects, mostly without loading a scene, and checks what
 * they do to transforms, enabled flags, animations and the log after a frame or a timed wait. Near
 * accepts vectors that differ by less than 0.001 in length and prints both vectors when it fails.
 */
using UnityEngine;
using Xunit;

// Components that a scene hosts and the game's two scenes don't: movers, mouse look, loggers, rain.
public class ComponentTests : EngineTest
{
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected.x + "," + expected.y + "," + expected.z + " got " + actual.x + "," + actual.y + "," + actual.z);
	}

	[Fact]
	public void EnemyRunsTowardARandomPointAtItsSpeed()
	{
		GameObject g = new GameObject("Enemy");
		g.transform.position = new Vector3(0, 2, 0);
		Animation animation = g.AddComponent<Animation>();
		// Enemy moves its own transform. After one second it plays Run, keeps y at 2 and has moved
		// 3 units, which is a speed of 3 per second kept level.
		g.AddComponent<Enemy>().Myself = g.transform;
		Host.Wait(1);
		Assert.True(animation.IsPlaying("Run"));
		Assert.Equal(2, g.transform.position.y, 3);
		Assert.Equal(3, (g.transform.position - new Vector3(0, 2, 0)).magnitude, 2);
	}

	[Fact]
	public void LookAtTargetTurnsItsBackToTheTargetAndSkipsMissingOnes()
	{
		GameObject g = null;
		// LoadScene sets the target array before the first Awake. The null first entry must be
		// skipped, and the target at (5, 9, 0) gives a back direction of exactly (1, 0, 0), so the
		// height difference is ignored.
		LoadScene(() =>
		{
			GameObject target = new GameObject("Target");
			target.transform.position = new Vector3(5, 9, 0);
			g = new GameObject("Looker");
			g.AddComponent<LookAtTarget>().target = new Transform[] { null, target.transform };
		});
		Host.Step();
		Host.Step();
		Near(new Vector3(1, 0, 0), -g.transform.forward);

		// The second looker has no targets set and turns its back toward the object tagged Player
		// at (4, 0, 0) instead.
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(4, 0, 0);
		GameObject other = new GameObject("Looker2");
		other.AddComponent<LookAtTarget>();
		Host.Step();
		Near(new Vector3(1, 0, 0), -other.transform.forward);
	}

	[Fact]
	public void SmoothLookAtFollowsItsTargetSmoothlyOrAtOnce()
	{
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(10, 0, 0);
		GameObject snap = new GameObject("Snap");
		snap.AddComponent<SmoothLookAt>().target = target.transform;
		snap.GetComponent<SmoothLookAt>().smooth = false;
		GameObject smooth = new GameObject("Smooth");
		// The snap follower faces the target within one frame. The smooth one, whose Rigidbody
		// gets freezeRotation, turns only part way in one frame and is fully turned after three
		// seconds.
		Rigidbody body = smooth.AddComponent<Rigidbody>();
		smooth.AddComponent<SmoothLookAt>().target = target.transform;
		Host.Step();
		Near(Vector3.right, snap.transform.forward);
		Assert.True(body.freezeRotation);
		Assert.True(smooth.transform.forward.x > 0.05f && smooth.transform.forward.x < 0.5f);
		Host.Wait(3);
		Near(Vector3.right, smooth.transform.forward);
	}

	[Fact]
	public void DisableMouseFlipsBothMouseLooksOnP()
	{
		GameObject g = new GameObject("Player");
		DisableMouse disable = g.AddComponent<DisableMouse>();
		disable.mouse = g.AddComponent<MouseLook>();
		disable.fps = new GameObject("Camera").AddComponent<MouseLook>();
		disable.fps.enabled = false;
		// A single press of P swaps both MouseLooks' enabled flags in one frame, and a second
		// frame with no new press leaves fps enabled.
		Host.Press(KeyCode.P);
		Host.Step();
		Assert.False(disable.mouse.enabled);
		Assert.True(disable.fps.enabled);
		Host.Step();
		Assert.True(disable.fps.enabled);
	}

	[Fact]
	public void CollisionLoggersLogWhatEntersThem()
	{
		GameObject g = new GameObject("Box");
		g.AddComponent<collisionDetect>();
		g.AddComponent<ActivateEnemies>();
		// The messages are sent straight to the object without any physics; the three expected
		// lines come from the two components in this order.
		g.SendMessage("OnTriggerEnter", g.AddComponent<BoxCollider>());
		g.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal(new[] { "OnTrigger Enter on CollisionDetect", "Collision Detect on CollisionDetect", "Box on Collision" }, log);
	}

	[Fact]
	public void ActiveRainMakesTheSkyRainAndStop()
	{
		GameObject rain = new GameObject("Rain");
		GameObject g = new GameObject("Sky");
		SkyProject sky = g.AddComponent<SkyProject>();
		// A new SkyProject starts with these rain defaults before any setting is changed.
		Assert.Equal(0.005f, sky.Weather.RainSettings.blendRain);
		Assert.Equal(50, sky.Weather.RainSettings.SpringRain.rainPercentage);
		Assert.Equal(25f, sky.Weather.RainSettings.WinterRain.HeavyRain.maximumTemperature);
		sky.Weather.weatherInGame = true;
		sky.Weather.RainSettings.rainInGame = true;
		sky.Weather.RainSettings.rain = rain;
		ActiveRain activeRain = g.AddComponent<ActiveRain>();
		activeRain.rainCheck = true;
		Host.Step();
		Assert.True(rain.activeSelf);
		// weather.rainSettings.randomNumber is read statically: it is 0 while rainCheck is set and
		// 100 after rainCheck is cleared.
		Assert.Equal(0, weather.rainSettings.randomNumber);
		activeRain.rainCheck = false;
		Host.Step();
		Assert.False(rain.activeSelf);
		Assert.Equal(100, weather.rainSettings.randomNumber);
	}
}
