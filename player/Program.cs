// The start: does the Unity player's part. Loads MainMenu, then runs frames from typed commands
// (click N, type TEXT, key NAME, run N, quit), printing the screen after each.
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("MainMenu");
		Application.RunFrame();
		Print();
		string line;
		while (!Application.quitCalled && (line = System.Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Trim().Split(' ', 2);
			string argument = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
			case "click":
				GUI.Click(int.Parse(argument));
				Frames(2);
				break;
			case "type":
				GUI.Type(argument);
				Frames(2);
				break;
			case "key":
				Input.PressKey(System.Enum.Parse<KeyCode>(argument));
				Frames(2);
				break;
			case "run":
				Frames(int.Parse(argument));
				break;
			default:
				System.Console.WriteLine("commands: click N, type TEXT, key NAME, run N, quit");
				continue;
			}
			Print();
		}
	}

	// The frame with the input and the ones after it, until Quit.
	static void Frames(int count)
	{
		for (int i = 0; i < count && !Application.quitCalled; i++)
			Application.RunFrame();
	}

	static void Print()
	{
		System.Console.WriteLine("== " + Application.loadedLevelName + " ==");
		for (int i = 0; i < GUI.screen.Count; i++)
			System.Console.WriteLine("[" + i + "] " + GUI.screen[i]);
		foreach (GUITexture texture in Object.FindObjectsOfType<GUITexture>())
			System.Console.WriteLine("GUITexture " + texture.name + " " + texture.pixelInset.width);
	}
}
