/*
 * Builds small scene lists by hand and drives the OnGUI-era screens with taps at fixed screen
 * points, checking scene loads, saved PlayerPrefs and the level's gamestate. Unlocks are kept
 * under "L2", a level's best score under keys such as "S2", and FireButtonScript.levelTemp carries
 * the chosen level into the loaded scene. BuildList puts the builders at scene indices in order,
 * so the index passed to LoadLevel picks which builder runs.
 */
using UnityEngine;
using Xunit;

// The classic screens: guimain, levels, FireButtonScript with gui, GameEnd.
public class ClassicTests : EngineTest
{
	/// <summary>
	/// Every one of the eight customStyles entries is a fresh GUIStyle, so indices 0 to 7 are all
	/// non-null for guimain.
	/// </summary>
	static GUISkin Skin()
	{
		GUISkin skin = new GUISkin();
		skin.customStyles = new GUIStyle[8];
		for (int i = 0; i < 8; i++) skin.customStyles[i] = new GUIStyle();
		return skin;
	}

	[Fact]
	public void ClassicMenuPlaysOpensStoreTogglesSoundAndQuits()
	{
		gui level = null;
		BuildList(2, () =>
		{
			GameObject g = new GameObject("Menu");
			g.AddComponent<guimain>().ourSkin = Skin();
			level = g.AddComponent<gui>();
			level.audioSource = g.AddComponent<AudioSource>();
		});
		Application.LoadLevel(0);
		Host.Step();
		Host.Step();

		Host.Tap(1100, 280);
		Assert.Contains("[browser] opens https://play.google.com/store/apps/developer?id=Example+Studio", log);
		// Tapping the same point twice turns the gui's AudioSource mute on and then off again.
		Host.Tap(1100, 420);
		Assert.True(level.audioSource.mute);
		Host.Tap(1100, 420);
		Assert.False(level.audioSource.mute);

		// Escape plus a Step brings up the quit prompt. Its left button quits and its right one
		// reloads scene 0, so Scene0's load line appears twice in all.
		Host.Press(KeyCode.Escape);
		Host.Step();
		Host.Tap(400, 460);
		Assert.True(Host.Quitted);
		Host.Tap(800, 460);
		Assert.Equal(2, Count("[scene] Scene0 loaded"));

		Host.Step();
		Host.Tap(200, 500);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ClassicLevelSelectLoadsUnlockedLevelsOnly()
	{
		PlayerPrefs.SetInt("L2", 1);
		BuildList(6, () => { }, () => new GameObject("Levels").AddComponent<levels>());
		Application.LoadLevel(1);
		Host.Step();
		Host.Step();

		// With L2 at 1, level 2 at x 500 loads scene 3 with levelTemp 1, following the rule above.
		// Level 3 at x 750 would need L2 at 2, so scene 1 stays loaded.
		Host.Tap(750, 250);
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
		Host.Tap(500, 250);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, FireButtonScript.levelTemp);

		Application.LoadLevel(1);
		Host.Step();
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal(0, Application.loadedLevel);
	}

	// Level n needs "L2" at n-1 and loads scene n+1 with levelTemp n-1, as Next Level does.
	[Theory]
	[InlineData(250, 5)]
	[InlineData(500, 6)]
	[InlineData(750, 7)]
	[InlineData(1000, 8)]
	public void ClassicLevelSelectSecondRowLoadsItsOwnLevel(int x, int level)
	{
		// Example: x 500 on the second row is level 6, so L2 is set to 5, eight scenes are built
		// so that scene 7 exists, and levelTemp must end at 5.
		PlayerPrefs.SetInt("L2", level - 1);
		BuildList(level + 2, () => { }, () => new GameObject("Levels").AddComponent<levels>());
		Application.LoadLevel(1);
		Host.Step();
		Host.Step();

		Host.Tap(x, 540);
		Assert.Equal(level + 1, Application.loadedLevel);
		Assert.Equal(level - 1, FireButtonScript.levelTemp);
	}

	/// <summary>
	/// A GUIText on an object tagged "heighscore" receives the best score. A second object holds
	/// the score GUIText, FireButtonScript and gui with its AudioSource.
	/// </summary>
	static void Level()
	{
		GameObject best = new GameObject("Best");
		best.tag = "heighscore";
		best.AddComponent<GUIText>();
		GameObject g = new GameObject("Level");
		g.AddComponent<GUIText>();
		g.AddComponent<FireButtonScript>();
		g.AddComponent<gui>().audioSource = g.AddComponent<AudioSource>();
	}

	[Fact]
	public void ClassicLevelPassesAfterThirtySecondsAndGoesToTheNextLevel()
	{
		BuildList(6, () => { }, () => { }, Level);
		Application.LoadLevel(2);
		Host.Step();
		// The static score is set after the first frame, and the wait of just over thirty seconds
		// lets the level's timer run out.
		DummyTarget.score = 130;
		Host.Wait(30.1f);

		FireButtonScript level = ((FireButtonScript)Object.FindObjectOfType(typeof(FireButtonScript)));
		Assert.Equal(3, level.gamestate);
		Assert.Equal(1, PlayerPrefs.GetInt("L2"));
		Assert.Equal("Score : 130", Find("Level").GetComponent<GUIText>().text);
		Assert.Equal("Best : 130", Find("Best").GetComponent<GUIText>().text);
		Assert.Equal(130, PlayerPrefs.GetInt("S2"));

		Host.Tap(850, 450);
		Assert.Equal(1, FireButtonScript.levelTemp);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void ClassicLevelPausesResumesRestartsAndLeaves()
	{
		BuildList(6, () => { }, () => { }, Level);
		Application.LoadLevel(2);
		Host.Step();
		Host.Step();
		FireButtonScript level = ((FireButtonScript)Object.FindObjectOfType(typeof(FireButtonScript)));

		// The top-right tap pauses. gamestate goes to 1 at once, but timeScale reaches 0 only
		// after half a second.
		Host.Tap(1150, 60);
		Assert.Equal(1, level.gamestate);
		Host.Wait(0.5f);
		Assert.Equal(0, Time.timeScale);
		Host.Tap(300, 450);
		Assert.Equal(0, level.gamestate);
		Assert.Equal(1, Time.timeScale);

		Host.Press(KeyCode.Escape);
		Host.Step();
		Host.Wait(0.5f);
		Assert.Equal(1, level.gamestate);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal(0, level.gamestate);

		Host.Tap(1150, 60);
		Host.Tap(600, 450);
		Assert.Equal(2, Count("[scene] Scene2 loaded"));

		Host.Step();
		Host.Tap(1150, 60);
		Host.Tap(850, 450);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ClassicLevelAtAThousandPointsLoadsSceneTwo()
	{
		// Two Level builders fill scenes 2 and 3. Reaching 1000 points in scene 3 sends play to
		// scene 2, and the extra Steps check that Scene2 loads only once.
		BuildList(6, () => { }, () => { }, Level, Level);
		Application.LoadLevel(3);
		Host.Step();
		DummyTarget.score = 1000;
		Host.Step();
		Host.Step();
		Assert.Equal(2, Application.loadedLevel);
		Host.Step();
		Host.Step();
		Assert.Equal(1, Count("[scene] Scene2 loaded"));
	}

	// levelcount (the saved "L2"), level played, score: the unlock saved and the end state.
	[Theory]
	[InlineData(0, 0, 121, 1, 3)]
	[InlineData(0, 0, 120, 0, 2)]
	[InlineData(1, 1, 141, 2, 3)]
	[InlineData(1, 0, 200, 1, 3)]
	[InlineData(2, 2, 191, 3, 3)]
	[InlineData(2, 2, 190, 2, 2)]
	[InlineData(3, 3, 500, 4, 3)]
	[InlineData(5, 5, 300, 4, 2)]
	public void ClassicLevelTimerPassesFailsAndUnlocks(int levelcount, int levelTemp, int score, int unlocked, int gamestate)
	{
		// Rows 0,0,121 and 0,0,120 put level 0's pass mark between 120 and 121 points, and rows
		// 2,2,191 and 2,2,190 put level 2's between 190 and 191. Passing the highest unlocked
		// level raises L2 by one, while row 1,0,200, a lower level, leaves L2 at 1.
		PlayerPrefs.SetInt("L2", levelcount);
		FireButtonScript.levelTemp = levelTemp;
		BuildList(1, () => new GameObject("Level").AddComponent<FireButtonScript>());
		Application.LoadLevel(0);
		Host.Step();
		DummyTarget.score = score;
		Host.Wait(30.1f);
		Assert.Equal(unlocked, PlayerPrefs.GetInt("L2"));
		Assert.Equal(gamestate, ((FireButtonScript)Object.FindObjectOfType(typeof(FireButtonScript))).gamestate);
	}

	[Fact]
	public void GameOverPlaysAgainOrQuits()
	{
		// Play again resets the static score of 50 to 0 and loads scene 0, while the right-hand
		// tap quits.
		DummyTarget.score = 50;
		BuildList(2, () => { }, () => new GameObject("GameEnd").AddComponent<GameEnd>());
		Application.LoadLevel(1);
		Host.Step();
		Host.Step();
		Host.Tap(800, 400);
		Assert.True(Host.Quitted);
		Host.Tap(300, 400);
		Assert.Equal(0, DummyTarget.score);
		Assert.Equal(0, Application.loadedLevel);
	}
}
