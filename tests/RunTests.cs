/*
 * Checks a run in the Main scene: scrolling roads and HUD, spawned food, coins and scenery, lanes
 * and jumping, pause, eating, the limits on energy and fatness, pills and game over. Each test
 * first calls StartRun, which marks the story seen so that Start game reaches Main. The test then
 * drives frames, keys and clicks and reads YoyoState, PlayerPrefs, GUI entries, scene objects and
 * the captured output. Bar finds a HUD GUITexture by name, Clones counts instantiated objects by
 * name prefix, and LiftYoyo moves the model far above the road so that no food meets it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	static GUITexture Bar(string name)
	{
		return UnityEngine.Object.FindObjectsOfType<GUITexture>().Single(t => t.name == name);
	}

	static int Clones(string prefix)
	{
		// With an empty prefix every object whose name ends in (Clone) is counted.
		return UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name.StartsWith(prefix) && t.name.EndsWith("(Clone)"));
	}

	// Yoyo out of the food's way, so that only the distance acts on the run.
	static void LiftYoyo()
	{
		Yoyo.position = new Vector3(0, 1000, 0);
	}

	[Fact]
	public void RoadsScrollAndTheHudFollowsTheRun()
	{
		StartRun();
		LiftYoyo();
		// The three renderers are taken to be the roads. After 100 frames at least one of them
		// compares equal to null, Unity's test for a destroyed object, yet three renderers still
		// exist, so roads are replaced as they scroll away.
		Renderer[] roads = UnityEngine.Object.FindObjectsOfType<Renderer>();
		Assert.Equal(3, roads.Length);
		Run(100);
		// 100 frames cover between 100 and 120 of distance.
		Assert.InRange(YoyoState.Ydistance, 100f, 120f);
		Assert.Contains(roads, r => r == null);
		Assert.Equal(3, UnityEngine.Object.FindObjectsOfType<Renderer>().Length);
		Assert.Equal(new[] { "Label Energy", "Label Speed", "Label Distance" }, GUI.screen.Skip(GUI.screen.Count - 3));
		Assert.Contains("Label " + YoyoState.Ycoins, GUI.screen);
		Assert.Contains("Label " + (int)YoyoState.Ydistance, GUI.screen);
		// Energy bar width is 1.5 pixels per point, so 150 at full energy. Speed bar width is 30
		// here. Distance bar width is 150 per 10000, so a distance of 110 gives (int)1.65 = 1.
		Assert.Equal((int)(1.5f * YoyoState.YenergyBar), Bar("EnergyForward").pixelInset.width);
		Assert.Equal(30, Bar("SpeedForward").pixelInset.width);
		Assert.Equal((int)(150 * YoyoState.Ydistance / 10000), Bar("DistanceForward").pixelInset.width);
	}

	[Fact]
	public void FoodCoinsAndSceneryAppearAhead()
	{
		StartRun();
		LiftYoyo();
		Run(100);
		Transform[] all = UnityEngine.Object.FindObjectsOfType<Transform>();
		// Food is taken to be nine-character names starting with H or U, plus coin clones. All of
		// them sit in one of the lanes at z 3.5, 0 or -3.5, while trees stand at |z| of 12 or
		// more.
		Transform[] food = all.Where(t => t.name.Length == 9 && "HU".Contains(t.name[0]) || t.name == "Coin(Clone)").ToArray();
		Assert.Contains(food, t => t.name[0] == 'H');
		Assert.Contains(food, t => t.name[0] == 'U');
		Assert.Contains(food, t => t.name[0] == 'C');
		Assert.All(food, t => Assert.Contains(t.position.z, new[] { 3.5f, -3.5f, 0f }));
		Assert.Contains(all, t => t.name.StartsWith("tree") && System.Math.Abs(t.position.z) >= 12);

		Transform healthy = food.First(t => t.name[0] == 'H');
		float x = healthy.position.x;
		Run(1);
		// One frame moves a healthy item between 0.5 and 1 toward negative x. After 100 more
		// frames the output holds a destroy line for an H item.
		Assert.InRange(x - healthy.position.x, 0.5f, 1f);
		Run(100);
		Assert.Contains("Destroy: H", output.ToString());
	}

	[Fact]
	public void DistanceDrainsEnergyAndBurnsFat()
	{
		StartRun();
		LiftYoyo();
		// Frames run one at a time until distance reaches 350. By then energy has fallen from 100
		// to 85 and fatness from 5 to 4.
		while (YoyoState.Ydistance < 350)
			Run(1);
		Assert.Equal(85f, YoyoState.YenergyBar);
		Assert.Equal(4, YoyoState.YfatnessLevel);
		// Worked value: 100/90 × 50 = 55.556, plus 8 gives 63.556, divided by 50 gives about
		// 1.2711, compared to four places.
		Assert.Equal((100f / 90f * 50 + 8) / 50, YoyoState.Yspeed, 4);
		Assert.Equal("Yoyo_Fat4", Yoyo.name);
	}

	[Fact]
	public void ArrowsChangeLaneAndSpaceJumps()
	{
		StartRun();
		float z = Yoyo.position.z;
		Key(KeyCode.LeftArrow);
		// Left moves Yoyo from the middle lane 1 to lane 0, which raises z by 3. Space then sets
		// an upward velocity of 300.
		Assert.Equal(0, Find<YoyoController>().getYoyoCurrentLane());
		Assert.Equal(z + 3, Yoyo.position.z, 3);
		Assert.True(Played("turnsound"));
		Key(KeyCode.Space);
		Assert.True(Played("jumpsound"));
		Assert.Equal(300f, Yoyo.rigidbody.velocity.y, 3);
	}

	[Theory]
	[InlineData(KeyCode.LeftArrow, 0)]
	[InlineData(KeyCode.RightArrow, 2)]
	public void LanesAreHeldWithinTheRoad(KeyCode key, int lane)
	{
		StartRun();
		// Three presses in one direction stop at the outer lane: 0 for left, 2 for right.
		for (int i = 0; i < 3; i++)
			Key(key);
		Assert.Equal(lane, Find<YoyoController>().getYoyoCurrentLane());
	}

	[Fact]
	public void PauseStopsTheRunUntilResumed()
	{
		StartRun();
		// The pause button's entry is Button followed by an empty label; the same click resumes
		// the run.
		Click("Button ");
		Assert.True(Played("pausesound"));
		float distance = YoyoState.Ydistance;
		int spawned = Clones("");
		// While paused, 200 frames change neither the distance nor the clone count, and the keys
		// neither move Yoyo's lane nor play sounds.
		Run(200);
		Assert.Equal(distance, YoyoState.Ydistance);
		Assert.Equal(spawned, Clones(""));
		Key(KeyCode.LeftArrow);
		Key(KeyCode.Space);
		Assert.Equal(1, Find<YoyoController>().getYoyoCurrentLane());
		Assert.False(Played("turnsound") || Played("jumpsound"));
		Click("Button ");
		Assert.True(YoyoState.Ydistance > distance);
		Assert.DoesNotContain("GUI Error", output.ToString());
	}

	[Fact]
	public void EatingHealthyJunkAndCoins()
	{
		StartRun();
		EnergyController energy = Find<EnergyController>();
		// Energy is set to 90 so there is room for the healthy item's 5 points, reaching 95.
		YoyoState.YenergyBar = 90;
		GameObject healthy = Meet(energy.healthyFood2);
		Assert.Equal((95f, 1), (YoyoState.YenergyBar, YoyoState.YhealthyCollection));
		Assert.False(healthy.activeSelf);
		Assert.True(Played("healthysound"));

		float speed = Find<MainController>().getSpeed();
		GameObject junk = Meet(energy.unhealthyFood3);
		// The junk clone is checked one frame later, once it is destroyed. Fatness then goes from
		// 5 to 6 and speed falls by 8.
		Run(1);
		Assert.Equal((6, 1), (YoyoState.YfatnessLevel, YoyoState.YunhealthyCollection));
		Assert.Equal(speed - 8, Find<MainController>().getSpeed());
		Assert.Equal("Yoyo_Fat6", Yoyo.name);
		Assert.True(junk == null);
		Assert.True(Played("junksound"));

		GameObject coin = Meet(energy.coin);
		Assert.Equal(1, YoyoState.Ycoins);
		Assert.True(coin == null);
		Assert.True(Played("coinsound"));
	}

	[Fact]
	public void EnergyIsNotRaisedAtItsMaximumAndHeldAtZero()
	{
		StartRun();
		Meet(Find<EnergyController>().healthyFood1);
		// At the maximum of 100 a healthy item adds nothing. Energy set to -5 is raised to 0 after
		// one frame.
		Assert.Equal(100f, YoyoState.YenergyBar);
		YoyoState.YenergyBar = -5;
		Run(1);
		Assert.Equal(0f, YoyoState.YenergyBar);
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(10, true)]
	public void FatnessIsHeldWithinZeroAndTen(int level, bool rise)
	{
		StartRun();
		LiftYoyo();
		// Fatness at 0 with a drop pending, or at 10 with a rise pending, stays where it is after
		// one frame.
		YoyoState.YfatnessLevel = level;
		YoyoState.YfatnessDrop = !rise;
		YoyoState.YfatnessRise = rise;
		Run(1);
		Assert.Equal(level, YoyoState.YfatnessLevel);
	}

	[Fact]
	public void PillsAreUsedAtTheStartOfTheRun()
	{
		// Two of each pill are stored, then MainMenu is reloaded so that it sees them. Starting
		// the run uses them: YdPills, YePills and YrPills go to 0 and YsPills to 1, and the run
		// begins at 200 to 202 distance, 110 maximum energy, fatness 4 and a speed above 100/90.
		foreach (string pill in new[] { "YdPills", "YePills", "YsPills", "YrPills" })
			PlayerPrefs.SetInt(pill, 2);
		Load("MainMenu");
		StartRun();
		Assert.InRange(YoyoState.Ydistance, 200f, 202f);
		Assert.Equal(110f, YoyoState.YMaxEnergy);
		Assert.Equal(4, YoyoState.YfatnessLevel);
		Assert.True(YoyoState.Yspeed > 100f / 90f);
		Assert.Equal((0, 0, 1, 0), (PlayerPrefs.GetInt("YdPills"), PlayerPrefs.GetInt("YePills"), PlayerPrefs.GetInt("YsPills"), PlayerPrefs.GetInt("YrPills")));
		// Zero energy ends the run. With no coins stored before, ending with 20 coins stores 22.
		YoyoState.Ycoins = 20;
		YoyoState.YenergyBar = 0;
		Run(1);
		Assert.Equal(22, PlayerPrefs.GetInt("sumcoins"));
	}

	[Theory]
	[InlineData(0, "Name")]
	[InlineData(100000, "Win")]
	public void GameOverGoesToNameOnlyForAHighScore(int tenthScore, string scene)
	{
		// The tenth best distance decides the scene: a run beats 0 and goes to Name, but not
		// 100000, so it goes to Win.
		PlayerPrefs.SetInt("highest9distance", tenthScore);
		PlayerPrefs.SetInt("sumcoins", 3);
		StartRun();
		Run(50);
		// After 50 frames the run ends at zero energy. The 3 stored coins plus 4 gathered give 7,
		// and the stored distance is between 50 and 60.
		YoyoState.Ycoins = 4;
		YoyoState.YenergyBar = 0;
		Run(2);
		Assert.Equal(scene, Scene);
		Assert.InRange(PlayerPrefs.GetInt("curdistance"), 50, 60);
		Assert.Equal(7, PlayerPrefs.GetInt("sumcoins"));
		Assert.True(Played("diesound"));
	}

	[Fact]
	public void GameOverWhenTooFat()
	{
		StartRun();
		// Fatness 10 ends the run. With no tenth score stored, the game goes to Name.
		YoyoState.YfatnessLevel = 10;
		Run(2);
		Assert.Equal("Name", Scene);
	}
}
