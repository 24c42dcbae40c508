// Drives the game as a player would: the scenes as player/ builds them, from a cleared world.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	// The game keeps static state: each test starts from its first values.
	static readonly (FieldInfo, object)[] firstValues = typeof(MainMenu).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Application.ClearWorld();
		foreach (var (field, value) in firstValues)
			field.SetValue(null, value);
		UnityEngine.Random.InitState(1);
		Console.SetOut(output);
		Console.SetError(output);
		Scenes.Register();
		Load("MainMenu");
	}

	protected static string Scene => Application.loadedLevelName;

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Application.RunFrame();
	}

	protected static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
			Application.RunFrame();
	}

	// Clicks the first entry that reads so, in the frame after, and runs one more.
	protected static void Click(string entry)
	{
		int index = GUI.screen.IndexOf(entry);
		Assert.True(index >= 0, entry + " is not on " + Scene + ": " + string.Join(" | ", GUI.screen));
		GUI.Click(index);
		Run(2);
	}

	protected static void Key(KeyCode key)
	{
		Input.PressKey(key);
		Run(2);
	}

	// Start game from the menu once the story was seen: the Main scene in common mode.
	protected static void StartRun()
	{
		PlayerPrefs.SetInt("playstory", 1);
		Click("Button Start game");
		Assert.Equal("Main", Scene);
	}

	protected static T Find<T>() where T : Component
	{
		return UnityEngine.Object.FindObjectsOfType<T>().Single();
	}

	// The visible Yoyo model.
	protected static Transform Yoyo => Find<YoyoCollisionController>().transform;

	// A clone of the prefab placed on Yoyo, and the frame in which they meet.
	protected static GameObject Meet(Transform prefab)
	{
		Transform food = UnityEngine.Object.Instantiate(prefab);
		food.position = Yoyo.position;
		Run(1);
		return food.gameObject;
	}

	protected bool Played(string sound)
	{
		return output.ToString().Contains("sound " + sound + "\n");
	}
}
