/*
 * Inserts the finished run into a ten-slot high score table stored in PlayerPrefs under "highest"
 * + index + "name", "distance" and "score". Start loads the run and the table, the player edits
 * the name, and Confirm saves the entry before the ranking is shown.
 */
using UnityEngine;

public class Name : MonoBehaviour {
	
	public GUISkin skin;
	
	public string username;
	public int distance;
	public int score;
	int numberHighscores = 10;
	public string[] hname = new string[10];
	public int[] hdistance = new int[10];	// high scores
	public int [] hscore = new int[10];
	int newHighscorePosition;
	GameObject soundobj;


	// Use this for initialization
	void Start () {
		soundobj = GameObject.FindGameObjectWithTag("buttonsound");
		username = PlayerPrefs.GetString ("curname", "NULL");
		distance = PlayerPrefs.GetInt ("curdistance", 20);
		score = PlayerPrefs.GetInt ("curscore", 40);
		for (int i=0; i<numberHighscores; i++) {
			hname[i] = PlayerPrefs.GetString("highest" + i + "name", "NULL");
			hdistance[i] = PlayerPrefs.GetInt("highest" + i + "distance", 0);
			hscore[i] =PlayerPrefs.GetInt("highest" + i + "score", 0);
		}
	}

	/// <summary>
	/// Finds the first slot whose distance is strictly lower than the run's. A tie lands below the
	/// existing entry, and if no slot qualifies the position stays 10 and nothing is written. For
	/// example, distances 50, 40, 30 and a run of 45 give position 1.
	/// </summary>
	void AddNewHighscore() {
		newHighscorePosition = numberHighscores;
		for (int i=0; i<numberHighscores; i++) {
			if(distance > hdistance[i]) {
				newHighscorePosition = i;
				break;
			}
		}
		
		if(newHighscorePosition < numberHighscores) {
			// Walks from the last slot upward so each entry is copied down before it is
			// overwritten; the old entry in slot 9 is dropped.
			for(int i = numberHighscores - 1; i >= newHighscorePosition; i --) {
				if(i == newHighscorePosition) {
					PlayerPrefs.SetString ("highest" + i + "name", username);
					hname [i] = username;
					PlayerPrefs.SetInt ("highest" + i + "distance", distance);
					hdistance[i] = distance;
					PlayerPrefs.SetInt ("highest" + i + "score", score);
					hscore [i] = score;
				} else {
					PlayerPrefs.SetString ("highest" + i + "name", hname[i-1]);
					hname [i] =  hname[i-1];
					PlayerPrefs.SetInt("highest" + i + "distance", hdistance[i-1]);
					hdistance[i] = hdistance[i-1];
					PlayerPrefs.SetInt ("highest" + i + "score", hscore [i-1]);
					hscore [i] = hscore [i - 1];
				}
			}
		}
	}
	
	void OnGUI() {
		GUI.skin = skin;
		username = GUI.TextField (new Rect (Screen.width / 5, Screen.height / 2 - 30, 200, 70), username, 15);
		if(GUI.Button (new Rect(Screen.width/2-300, Screen.height/2+100, 200, 50),"Confirm"))
		{
			AddNewHighscore();
			soundobj.audio.Play();
			Application.LoadLevel("Ranking");
		}
		
		else if(GUI.Button (new Rect(Screen.width /2, Screen.height/2+100, 200, 50),"Cancel"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("MainMenu");
		}
	}
}
