/*
 * Draws a stage-select screen with immediate-mode GUI: eight numbered buttons save their number
 * under the "curstage" preference key and load the Main scene, while Return loads MainMenu. Every
 * click first plays the audio on the object tagged buttonsound, which Start looks up once.
 */
using UnityEngine;

public class stage : MonoBehaviour {
	public GUISkin stagebt;
	public GUISkin button;
	private GameObject soundobj;
	// Use this for initialization
	void Start () {
		soundobj = GameObject.FindGameObjectWithTag("buttonsound");
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnGUI() {
		GUI.skin = stagebt;
		// Positions multiply before integer division: on an 800 by 700 screen the columns fall at
		// x 200, 300, 400 and 500 and this row at y 200.
		if(GUI.Button(new Rect(Screen.width*2/8, Screen.height*2/7, 80, 80), "1")) {
			soundobj.audio.Play();
			// Saved before LoadLevel so the stage choice outlives the scene switch.
			PlayerPrefs.SetInt("curstage", 1);
			Application.LoadLevel("Main");
		}
		if(GUI.Button(new Rect(Screen.width*3/8, Screen.height*2/7, 80, 80), "2")) {
			soundobj.audio.Play();
			PlayerPrefs.SetInt("curstage", 2);
			Application.LoadLevel("Main");
		}
		if(GUI.Button(new Rect(Screen.width*4/8, Screen.height*2/7, 80, 80), "3")) {
			soundobj.audio.Play();
			PlayerPrefs.SetInt("curstage", 3);
			Application.LoadLevel("Main");
		}
		if(GUI.Button(new Rect(Screen.width*5/8, Screen.height*2/7, 80, 80), "4")) {
			soundobj.audio.Play();
			PlayerPrefs.SetInt("curstage", 4);
			Application.LoadLevel("Main");
		}
		if(GUI.Button(new Rect(Screen.width*2/8, Screen.height*4/7, 80, 80), "5")) {
			soundobj.audio.Play();
			PlayerPrefs.SetInt("curstage", 5);
			Application.LoadLevel("Main");
		}		
		if(GUI.Button(new Rect(Screen.width*3/8, Screen.height*4/7, 80, 80), "6")) {
			soundobj.audio.Play();
			PlayerPrefs.SetInt("curstage", 6);
			Application.LoadLevel("Main");
		}
		if(GUI.Button(new Rect(Screen.width*4/8, Screen.height*4/7, 80, 80), "7")) {
			soundobj.audio.Play();
			PlayerPrefs.SetInt("curstage", 7);
			Application.LoadLevel("Main");
		}
		if(GUI.Button(new Rect(Screen.width*5/8, Screen.height*4/7, 80, 80), "8")) {
			soundobj.audio.Play();
			PlayerPrefs.SetInt("curstage", 8);
			Application.LoadLevel("Main");
		}
		// Only the Return button below uses this skin; the grid used stagebt.
		GUI.skin = button;
		if(GUI.Button(new Rect(Screen.width*6/8, Screen.height*6/7, 150, 60), "Return")) {
			soundobj.audio.Play();
			Application.LoadLevel("MainMenu");
		}
	}
}
