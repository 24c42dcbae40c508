using System.Linq;
using UnityEngine;
using Xunit;

public class EndTests : GameTest
{
	static void StartStage(int stage)
	{
		Option.mode = false;
		Click("Button Start game");
		Click("Button " + stage);
		Assert.Equal("Main", Scene);
	}

	[Fact]
	public void StageModeShowsTheStageAndSavesTheRun()
	{
		PlayerPrefs.SetInt("sumcoins", 3);
		StartStage(2);
		YoyoState.YhealthyCollection = 14;
		YoyoState.Ycoins = 2;
		Run(20);
		Assert.Contains("Label Stage 2: 15 healthy food. < 5 unhealhty food", GUI.screen);
		Assert.Equal(new[] { "Label Healthy", "Label 14", "Label Unhealthy", "Label 0" }, GUI.screen.SkipWhile(e => e != "Label Healthy").Take(4));
		YoyoState.YhealthyCollection = 15;
		Run(2);
		Assert.Equal("Win", Scene);
		Assert.InRange(PlayerPrefs.GetInt("curdistance"), 20, 30);
		Assert.Equal(5, PlayerPrefs.GetInt("sumcoins"));
		Assert.Equal(0, YoyoState.YhealthyCollection);
	}

	[Theory]
	[InlineData(1, 10, 0, null, "Win")]
	[InlineData(1, 9, 0, null, "Main")]
	[InlineData(2, 0, 5, null, "Fail")]
	[InlineData(2, 0, 4, null, "Main")]
	[InlineData(3, 20, 0, null, "Win")]
	[InlineData(3, 0, 3, null, "Fail")]
	[InlineData(4, 25, 0, null, "Win")]
	[InlineData(4, 0, 1, null, "Fail")]
	[InlineData(5, 25, 0, null, "Win")]
	[InlineData(5, 0, 0, KeyCode.LeftArrow, "Main")]
	[InlineData(5, 0, 0, KeyCode.RightArrow, "Fail")]
	[InlineData(6, 30, 0, null, "Win")]
	[InlineData(6, 0, 0, KeyCode.LeftArrow, "Fail")]
	[InlineData(6, 0, 5, KeyCode.RightArrow, "Fail")]
	[InlineData(6, 0, 4, KeyCode.RightArrow, "Main")]
	[InlineData(7, 30, 0, null, "Win")]
	[InlineData(7, 0, 0, KeyCode.RightArrow, "Fail")]
	[InlineData(7, 0, 5, null, "Fail")]
	[InlineData(8, 30, 0, null, "Win")]
	[InlineData(8, 0, 0, KeyCode.LeftArrow, "Fail")]
	[InlineData(8, 0, 1, null, "Fail")]
	public void StageRules(int stage, int healthy, int junk, KeyCode? key, string scene)
	{
		StartStage(stage);
		YoyoState.YhealthyCollection = healthy;
		YoyoState.YunhealthyCollection = junk;
		if (key != null)
			Key(key.Value);
		else
			Run(2);
		Assert.Equal(scene, Scene);
	}

	[Theory]
	[InlineData(0f, 5)]
	[InlineData(100f, 10)]
	public void StagesFailOnNoEnergyOrTooFat(float energy, int fatness)
	{
		StartStage(1);
		YoyoState.YenergyBar = energy;
		YoyoState.YfatnessLevel = fatness;
		Run(2);
		Assert.Equal("Fail", Scene);
	}

	static void HighScores()
	{
		for (int i = 0; i < 10; i++)
		{
			PlayerPrefs.SetString("highest" + i + "name", "P" + i);
			PlayerPrefs.SetInt("highest" + i + "distance", 1000 - 100 * i);
		}
	}

	[Fact]
	public void NameEntryPutsTheRunInTheRanking()
	{
		HighScores();
		PlayerPrefs.SetInt("curdistance", 650);
		Load("Name");
		GUI.Type("Annabelle Lee of the sea");
		Run(2);
		Click("Button Confirm");
		Assert.Equal("Ranking", Scene);
		Assert.True(Played("buttonsound"));
		Assert.Equal(new[] { "Box P3", "Box 700", "Box Annabelle Lee o", "Box 650", "Box P4", "Box 600" }, GUI.screen.Skip(6).Take(6));
		Assert.Equal(40, PlayerPrefs.GetInt("highest4score"));
		Load("Name");
		Click("Button Cancel");
		Assert.Equal("MainMenu", Scene);
	}

	[Theory]
	[InlineData(2000, 0)]
	[InlineData(550, 5)]
	[InlineData(100, -1)]
	public void HighScoreInsert(int distance, int rank)
	{
		HighScores();
		PlayerPrefs.SetInt("curdistance", distance);
		Load("Name");
		Click("Button Confirm");
		int[] distances = Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetInt("highest" + i + "distance")).ToArray();
		var expected = Enumerable.Range(0, 10).Select(i => 1000 - 100 * i).ToList();
		if (rank >= 0)
		{
			expected.Insert(rank, distance);
			expected.RemoveAt(10);
		}
		Assert.Equal(expected, distances);
	}

	[Theory]
	[InlineData("Win")]
	[InlineData("Fail")]
	public void ReplayResetsTheRunAndMainMenuLeaves(string scene)
	{
		PlayerPrefs.SetInt("curdistance", 321);
		PlayerPrefs.SetInt("YdPills", 1);
		YoyoState.Ydistance = 500;
		YoyoState.YenergyBar = 0;
		YoyoState.Ycoins = 9;
		Load(scene);
		Assert.Contains("Label 321", GUI.screen);
		Click("Button Replay");
		Assert.Equal("Main", Scene);
		Assert.InRange(YoyoState.Ydistance, 100f, 102f);
		Assert.Equal((100f, 0), (YoyoState.YenergyBar, YoyoState.Ycoins));
		Load(scene);
		Click("Button Main Menu");
		Assert.Equal("MainMenu", Scene);
	}
}
