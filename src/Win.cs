/*
 * Shows the distance from the last run, read once from the "curdistance" preference, and offers
 * Replay or Main Menu.
 */
using UnityEngine;

public class Win : MonoBehaviour {
	public GUISkin skin;
	public int distance;
	public string score;
	void Start (){
		distance = PlayerPrefs.GetInt ("curdistance",0);
		print (distance);
		
	}
	
	void OnGUI (){
		

		GUI.skin = skin;
		GUI.Label(new Rect(Screen.width/2 +50,Screen.height/2,150,50),distance.ToString());


		// Static YoyoState fields outlive scene loads, so Replay restores pill counts from
		// preferences and resets the run values to the same starts YoyoState declares (speed
		// 100/90, energy 100, fatness 5 of 10, zero coins) before loading Main.
		if (GUI.Button (new Rect (Screen.width / 2 - 300, Screen.height * 3 / 4, 250, 50), "Replay")) {
			
			YoyoState.YdPills = PlayerPrefs.GetInt("YdPills",0);
			YoyoState.YePills = PlayerPrefs.GetInt("YePills",0);
			YoyoState.YrPills = PlayerPrefs.GetInt("YrPills",0);
			YoyoState.YsPills = PlayerPrefs.GetInt("YsPills",0);
			
			YoyoState.Ydistance = 0.0f;
			YoyoState.Yspeed = 100.0f / 90.0f;
			YoyoState.YspeedDrop = false;
			YoyoState.YspeedRise = false;
			YoyoState.YgameTime = 0.0f;
			YoyoState.YenergyBar = 100f;
			YoyoState.YfatnessLevel = 5;
			YoyoState.YfatnessDrop = false;
			YoyoState.YfatnessRise = false;
			YoyoState.YMaxFatnessLevel = 10;
			YoyoState.Ycoins = 0;
			Application.LoadLevel ("Main");
			
		} else if (GUI.Button (new Rect (Screen.width / 2 + 100, Screen.height * 3 / 4, 250, 50), "Main Menu")) {
			
			Application.LoadLevel ("MainMenu");
		}

	}
}
