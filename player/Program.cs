// The player: loads scene 0 and runs the game frame by frame on typed commands (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	// A line logged frame after frame is printed once; its count follows the command.
	static readonly Dictionary<string, int[]> streaks = new Dictionary<string, int[]>();

	static void Main()
	{
		// Subscribed before the scenes are registered and level 0 loads, so log lines from
		// building and starting the first scene are printed too.
		Application.logMessageReceived += Print;
		Scenes.Register();
		Host.KeepPrefsIn("playerprefs.txt");
		Application.LoadLevel(0);
		Host.Step();
		string line;
		// Input ends at a "quit" word, when Host.Quitted turns true, or at the end of input; all
		// three reach the PlayerPrefs.Save below.
		while (!Host.Quitted && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			Console.WriteLine("> " + line.Trim());
			// The echo comes before the command runs, so the command's log output follows its "> "
			// line.
			if (!Run(words[0], string.Join(" ", words.Skip(1)), words))
				Console.WriteLine("? " + line.Trim() + " (see README.md for the commands)");
			// Repeat counts are printed once per command, after all of that command's output.
			Flush();
		}
		PlayerPrefs.Save();
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static bool Run(string command, string rest, string[] words)
	{
		// For "axis Fire Left 0.5", name is "Fire Left" and value is "0.5"; for a one-word
		// command, name is empty and value is the command itself.
		string name = string.Join(" ", words.Skip(1).Take(words.Length - 2));
		string value = words[words.Length - 1];
		try
		{
			switch (command)
			{
				case "wait": Host.Wait(Number(rest)); return true;
				case "click": return Press(rest);
				// A missing coordinate throws IndexOutOfRangeException and a bad number throws
				// FormatException; the filter below turns both into false, so the line comes back
				// with "?".
				case "tap": Host.Tap(Number(words[1]), Number(words[2])); return true;
				case "touch": Host.Touch(Number(words[1]), Number(words[2])); return true;
				case "release": Host.Release(); return true;
				// Enum.Parse throws ArgumentException for a key name that KeyCode lacks, and that
				// is caught the same way.
				case "key": Host.Press(Enum.Parse<KeyCode>(rest)); Host.Step(); return true;
				case "gamepad": if (rest == "none") Host.UnplugJoysticks(); else Host.PlugJoystick(rest); return true;
				case "axis": Host.SetAxis(name, Number(value)); return true;
				case "button": Host.SetButton(name, value == "1"); return true;
				// A name that finds no object, or an object with no Slider, throws
				// NullReferenceException, which is caught.
				case "slider": GameObject.Find(name).GetComponent<Slider>().value = Number(value); return true;
				case "pause": Host.ApplicationPause(rest == "1"); return true;
				case "trigger": GameObject.Find(words[1]).SendMessage("OnTriggerEnter", GameObject.Find(words[2]).GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver); return true;
				case "show": Show(); return true;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException) { }
		// Reached for a command the switch lacks and after any caught exception; other exception
		// types still escape and end the program.
		return false;
	}

	static bool Press(string name)
	{
		// g ? uses Unity's object truth test, so a missing object yields no button; a button that
		// is not interactable also makes the command fail.
		GameObject g = GameObject.Find(name);
		Button button = g ? g.GetComponent<Button>() : null;
		if (button == null || !button.interactable) return false;
		button.onClick.Invoke();
		Host.Step();
		return true;
	}

	static void Show()
	{
		// Prints every Text, then every active direct child of each Canvas (the open panels and
		// dialogs), then every stored preference.
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
			Console.WriteLine("  text " + text.name + ": " + text.text);
		foreach (Canvas canvas in UnityEngine.Object.FindObjectsOfType<Canvas>())
			for (int i = 0; i < canvas.transform.childCount; i++)
				if (canvas.transform.GetChild(i).gameObject.activeSelf)
					Console.WriteLine("  panel " + canvas.name + "/" + canvas.transform.GetChild(i).name);
		foreach (KeyValuePair<string, object> pref in Host.Prefs)
			Console.WriteLine("  pref " + pref.Key + " = " + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
	}

	static void Print(string message, string stackTrace, LogType type)
	{
		int[] streak;
		// streak[0] is the last frame the message was printed or counted, and streak[1] holds the
		// repeats not yet reported. A message logged on frames 5, 6 and 7 prints on frame 5 and
		// counts 2. A message logged twice in one frame prints both times, since the test needs
		// the previous frame.
		if (streaks.TryGetValue(message, out streak) && streak[0] == Time.frameCount - 1)
		{
			streak[0] = Time.frameCount;
			streak[1]++;
			return;
		}
		streaks[message] = new[] { Time.frameCount, 0 };
		Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
	}

	static void Flush()
	{
		// ToList copies the entries, so the Remove below does not change the dictionary while it
		// is being looped over.
		foreach (KeyValuePair<string, int[]> streak in streaks.ToList())
		{
			if (streak.Value[1] > 0) Console.WriteLine("  (\"" + streak.Key + "\" " + streak.Value[1] + " more times)");
			streak.Value[1] = 0;
			// An entry last seen one frame ago stays, so a streak that runs on into the next frame
			// keeps counting; older entries go, and their message prints afresh when it returns.
			if (streak.Value[0] < Time.frameCount - 1) streaks.Remove(streak.Key);
		}
	}
}
