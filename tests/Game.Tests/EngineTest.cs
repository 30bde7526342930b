using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a reset engine and from the game's statics as a new run has them.
public abstract class EngineTest : IDisposable
{
	static readonly List<KeyValuePair<FieldInfo, object>> statics = typeof(GameController).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

	protected readonly List<string> log = new List<string>();

	protected EngineTest()
	{
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
		Application.logMessageReceived += (message, stack, type) => log.Add(type == LogType.Log ? message : type + ": " + message);
	}

	public void Dispose()
	{
		Assert.Equal("", string.Join("\n", log.Where(line => line.StartsWith("Exception"))));
	}

	protected int Count(string line) { return log.Count(l => l == line); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static string TextOf(string name) { return Find(name).GetComponent<Text>().text; }

	protected static bool Active(string name) { return Find(name) != null; }

	protected static void Click(string name)
	{
		Button button = Find(name).GetComponent<Button>();
		Assert.True(button.interactable, name + " is not interactable");
		button.onClick.Invoke();
	}

	// Fills the build list with scenes: the given builders, then empty ones up to count.
	protected static void BuildList(int count, params Action[] builders)
	{
		for (int i = 0; i < count; i++) Host.AddScene("Scene" + i, i < builders.Length ? builders[i] : () => { });
	}

	// Builds objects as a scene does: every field is set before the first Awake.
	protected static void LoadScene(Action build)
	{
		BuildList(1, build);
		Application.LoadLevel(0);
		Host.Step();
	}

	// The player's start: splash, then the main scene's menu.
	protected static void StartGame()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Step();
		Host.Wait(9.3f);
		Assert.Equal(1, Application.loadedLevel);
	}

	protected static void OpenLevels()
	{
		Click("PlayBtn");
		Click("OKBtn");
		Host.Step();
	}

	// Selects an unlocked level and plays it through the loading bar.
	protected static void PlayLevel(int level)
	{
		OpenLevels();
		if (level > 5) Click("NextPageBtn");
		Click("Level" + level + "Btn");
		Click("LevelsPlayBtn");
		Host.Wait(2);
		Assert.True(Active("Panel_GamePlay"));
	}

	// The fire area's tap makes a bullet; the physics' part is the bullet entering the crow's trigger.
	protected static void Shoot(string crow)
	{
		Host.Wait(0.6f);
		Host.Tap(1150, 600);
		GameObject bullet = Find("AS_Bullet(Clone)");
		Assert.NotNull(bullet);
		Find(crow).SendMessage("OnTriggerEnter", bullet.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
		Host.Step();
	}
}
