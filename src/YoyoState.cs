using UnityEngine;

/// <summary>
/// To keeep track of player's state in game.
/// </summary>
public class YoyoState : MonoBehaviour
{
    public static int YMaxFatnessLevel = 10;
    public static float YMaxEnergy = 100;

	//Game speed, slows, acceleration , distance variables
	 public static float Ydistance;
	 public static float Yspeed = 100.0f / 90.0f;

	 public static bool YspeedDrop;
	 public static bool YspeedRise;

	//Duration of time played
	public static float YgameTime;

	
	//Yoyo state variables
	 public static float YenergyBar = 100;
	 public static int YfatnessLevel = 5;
	
    public static bool YfatnessDrop;
    public static bool YfatnessRise;

	//Counting Yoyo's systematic variables
	public static int YhealthyCollection;
	public static int YunhealthyCollection;

	//Pills obtain after purchase
	public static int YdPills;
	public static int YePills;
	public static int YrPills;
	public static int YsPills;

	//Coin for current session in game play
	public static int Ycoins;

}
