/*
 * Shows the ten-entry high score table from PlayerPrefs as name and distance columns, with a
 * Return button back to the main menu.
 */
using UnityEngine;

public class Rank : MonoBehaviour {
	public GUISkin skin;
	int numberHighscores = 10;
	public string[] highname = new string[10];
	public int[] highdis = new int[10];
	public int[] highscore=new int[10];
	GameObject soundobj;

	// Use this for initialization
	void Start () {
		soundobj = GameObject.FindGameObjectWithTag("buttonsound");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		GUI.skin=skin;
		// Reloaded on every OnGUI call, so changes to the stored values show on the next GUI pass;
		// empty slots show "NULL" and 0.
		for (int i=0; i<numberHighscores; i++) {
			highname[i] = PlayerPrefs.GetString("highest" + i + "name", "NULL");
			highdis[i] = PlayerPrefs.GetInt("highest" + i + "distance", 0);
			highscore[i] =PlayerPrefs.GetInt("highest" + i + "score", 0);
			
		}
		
		for(int i=0;i<numberHighscores;i++){
			GUI.Box (new Rect (450, 120 + i*50, 150, 40), highname [i]);
			GUI.Box (new Rect (710, 120 + i*50, 150, 40), highdis[i].ToString());
		}

		if(GUI.Button(new Rect(Screen.width/2+180,Screen.height-120,200,50),"Return"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("MainMenu");
		}
	}
}
