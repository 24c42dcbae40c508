/*
 * Checks the main menu and the scenes it leads to by clicking their GUI entries, each test
 * starting from the cleared world, first static values and loaded MainMenu that GameTest sets up.
 * Results are read from the loaded scene name, the entries on GUI.screen, PlayerPrefs, YoyoState
 * and Option fields, and the captured console output that Played searches for sound lines. Where a
 * stored value has to be seen when the menu starts, the test sets it and then loads MainMenu
 * again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Theory]
	[InlineData("Button Ranking list", "Ranking")]
	[InlineData("Button Option", "Option")]
	[InlineData("Button Shop", "Shop")]
	[InlineData("Button Backstory", "Page1")]
	public void MenuButtonsLoadTheirScenesWithTheButtonSound(string button, string scene)
	{
		Click(button);
		Assert.Equal(scene, Scene);
		Assert.True(Played("buttonsound"));
	}

	[Fact]
	public void ExitEndsTheProgram()
	{
		Click("Button Exit");
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void StartGameResetsTheRunAndReadsThePills()
	{
		PlayerPrefs.SetInt("YePills", 2);
		// The constructor already loaded MainMenu before the pills were stored, so the scene is
		// loaded again; whatever it reads on load then sees the value 2.
		Load("MainMenu");
		// Run values are changed first so the tuple assertion below shows that Start game puts
		// each one back: distance 0, energy 100, fatness 5, coins 0, no speed drop.
		YoyoState.Ydistance = 70;
		YoyoState.YenergyBar = 10;
		YoyoState.YfatnessLevel = 9;
		YoyoState.Ycoins = 4;
		YoyoState.YspeedDrop = true;
		Click("Button Start game");
		Assert.Equal(2, YoyoState.YePills);
		Assert.Equal((0f, 100f, 5, 0, false), (YoyoState.Ydistance, YoyoState.YenergyBar, YoyoState.YfatnessLevel, YoyoState.Ycoins, YoyoState.YspeedDrop));
		// Expected starting speed is 100/90, about 1.111.
		Assert.Equal(100f / 90f, YoyoState.Yspeed);
	}

	/// <summary>
	/// An unseen story in common mode leads to Page1 and a seen one to Main. Stage mode,
	/// Option.mode false, leads to Stagemode whatever playstory holds.
	/// </summary>
	[Theory]
	[InlineData(0, true, "Page1")]
	[InlineData(1, true, "Main")]
	[InlineData(1, false, "Stagemode")]
	[InlineData(0, false, "Stagemode")]
	public void StartGameGoesToTheStoryOnlyOnceAndToStagesInStageMode(int playstory, bool common, string scene)
	{
		PlayerPrefs.SetInt("playstory", playstory);
		Option.mode = common;
		Click("Button Start game");
		Assert.Equal(scene, Scene);
	}

	[Fact]
	public void BackstoryGrowsYoyoAndEatsTheFoodEachSecond()
	{
		Click("Button Backstory");
		// Page1 shows three labels, against two on Page2.
		Assert.Equal(3, GUI.screen.Count(e => e.StartsWith("Label ")));
		Transform model = GameObject.Find("Yoyo").transform;
		// After 110 frames only the third fat model, Yoyo_Fat2, of Yoyo_Fat0 to Yoyo_Fat10 is
		// active, and two of the three foods are gone.
		Run(110);
		for (int i = 0; i <= 10; i++)
			Assert.Equal(i == 2, model.Find("Yoyo_Fat" + i).gameObject.activeSelf);
		Assert.Null(GameObject.Find("Food1"));
		Assert.Null(GameObject.Find("Food2"));
		Assert.NotNull(GameObject.Find("Food3"));
	}

	/// <summary>
	/// Leaving the story by Skip or Next on Page1, then Skip or Back on Page2, stores playstory 1
	/// each time. Next alone stops on Page2.
	/// </summary>
	[Theory]
	[InlineData("Button Skip", null, "MainMenu")]
	[InlineData("Button Next", null, "Page2")]
	[InlineData("Button Next", "Button Skip", "MainMenu")]
	[InlineData("Button Next", "Button Back", "MainMenu")]
	public void StoryButtonsMarkTheStorySeen(string page1Button, string page2Button, string scene)
	{
		Click("Button Backstory");
		Click(page1Button);
		if (page2Button != null)
		{
			Assert.Equal(2, GUI.screen.Count(e => e.StartsWith("Label ")));
			Click(page2Button);
		}
		Assert.Equal(scene, Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("playstory"));
	}

	[Fact]
	public void OptionsSwitchMusicSoundAndMode()
	{
		Click("Button Option");
		AudioSource[] sounds = UnityEngine.Object.FindObjectsOfType<AudioSource>();
		AudioSource music = sounds.Single(s => s.name == "music");
		AudioSource buttonSound = sounds.Single(s => s.name == "buttonsound");
		Assert.True(music.isPlaying);
		Click("Button OFF");
		Assert.False(music.isPlaying);
		Assert.Equal("Button ON", GUI.screen[0]);
		Click("Button ON");
		Assert.True(music.isPlaying);

		// The sound switch is clicked by index, not by text: after the music is switched back on,
		// both switches read Button OFF again, and Click by text would take the first entry, which
		// is the music switch.
		GUI.Click(1);
		Run(2);
		// Muting sound mutes every source except the music.
		Assert.All(sounds.Where(s => s != music), s => Assert.True(s.mute));
		Assert.Equal("Button ON", GUI.screen[1]);
		GUI.Click(1);
		Run(2);
		Assert.All(sounds, s => Assert.False(s.mute));

		// COMMON sets Option.mode false and mutes the button sound; STAGE undoes both.
		Click("Button COMMON");
		Assert.False(Option.mode);
		Assert.True(buttonSound.mute);
		Click("Button STAGE");
		Assert.True(Option.mode);
		Assert.False(buttonSound.mute);
		Click("Button Return");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void RankingListsTenRows()
	{
		// Only rank 0 gets a name and distance. The other nine rows show NULL and 0, so each row
		// is a name box followed by a distance box.
		PlayerPrefs.SetString("highest0name", "Bob");
		PlayerPrefs.SetInt("highest0distance", 300);
		Click("Button Ranking list");
		Assert.Equal(new[] { "Box Bob", "Box 300", "Box NULL", "Box 0" }, GUI.screen.Take(4));
		Assert.Equal(9, GUI.screen.Count(e => e == "Box NULL"));
		Click("Button Return");
		Assert.Equal("MainMenu", Scene);
	}

	[Theory]
	[InlineData(0, "YrPills")]
	[InlineData(1, "YsPills")]
	[InlineData(2, "YdPills")]
	[InlineData(3, "YePills")]
	public void ShopSellsEachPillForFiveCoins(int button, string pill)
	{
		PlayerPrefs.SetInt("sumcoins", 12);
		Click("Button Shop");
		Assert.Contains("Label 12", GUI.screen);
		// The four 5 Coins buttons are consecutive entries, so each pill's button is an offset
		// from the first. With 12 coins, one purchase leaves 7.
		GUI.Click(GUI.screen.IndexOf("Button 5 Coins") + button);
		Run(2);
		Assert.Equal(7, PlayerPrefs.GetInt("sumcoins"));
		Assert.Equal(1, PlayerPrefs.GetInt(pill));
		Assert.Contains("Label 7", GUI.screen);
		Click("Button Return");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void ShopRefusesUnderFiveCoins()
	{
		// Four coins is one short of the price, so neither the coins nor the pills change.
		PlayerPrefs.SetInt("sumcoins", 4);
		Click("Button Shop");
		Click("Button 5 Coins");
		Assert.Equal(4, PlayerPrefs.GetInt("sumcoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("YrPills"));
	}

	[Fact]
	public void StageSelectStoresTheStage()
	{
		// Stage mode is Option.mode false, so Start game leads to Stagemode, where choosing a
		// stage stores it and starts Main.
		Option.mode = false;
		Click("Button Start game");
		Click("Button 3");
		Assert.Equal(3, PlayerPrefs.GetInt("curstage"));
		Assert.Equal("Main", Scene);
		// Stagemode is loaded again only to reach its Return button.
		Load("Stagemode");
		Click("Button Return");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void SoundObjectsExistOnceAndSurviveSceneChanges()
	{
		// Nine audio sources exist at the menu. The same objects in the same order must remain
		// after a trip to Option and back, and after a run starts.
		AudioSource[] sounds = UnityEngine.Object.FindObjectsOfType<AudioSource>();
		Assert.Equal(9, sounds.Length);
		Click("Button Option");
		Click("Button Return");
		Assert.Equal(sounds, UnityEngine.Object.FindObjectsOfType<AudioSource>());
		StartRun();
		Assert.Equal(sounds, UnityEngine.Object.FindObjectsOfType<AudioSource>());
	}
}
