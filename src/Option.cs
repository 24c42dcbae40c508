/*
 * Options screen that toggles background music, the tagged sound effects and the game mode,
 * keeping the choices in static fields so they outlast scene loads. Start looks up the tagged
 * sound objects that each button acts on.
 */
using UnityEngine;

public class Option : MonoBehaviour {
	public GUISkin skin;
	public bool stage;
	public static bool music = true;
	public static bool sound = true;
	/// <summary>
	/// True is the common distance run and false is stage mode; other scenes read this to choose
	/// which scene to load and which end-of-game rules apply.
	/// </summary>
	public static bool mode = true;
	/// <summary>
	/// Each label names the state a press switches to, not the current one: while music plays, the
	/// button reads OFF.
	/// </summary>
	public static string musictext = "OFF";
	public static string soundtext = "OFF";
	public static string modetext = "COMMON";
	GameObject musicobj;
	GameObject soundobj;
	GameObject dieobj;
	GameObject healthyobj;
	GameObject jumpobj;
	GameObject junkobj;
	GameObject pauseobj;
	GameObject turnobj;
	GameObject coinobj;

	public bool common=true;
	// Use this for initialization
	void Start () {
		musicobj = GameObject.FindGameObjectWithTag("music");
		soundobj = GameObject.FindGameObjectWithTag("buttonsound");
		dieobj = GameObject.FindGameObjectWithTag("diesound");
		healthyobj = GameObject.FindGameObjectWithTag("healthysound");
		jumpobj = GameObject.FindGameObjectWithTag("jumpsound");
		junkobj = GameObject.FindGameObjectWithTag("junksound");
		pauseobj = GameObject.FindGameObjectWithTag("pausesound");
		turnobj = GameObject.FindGameObjectWithTag("turnsound");
		coinobj = GameObject.FindGameObjectWithTag("coinsound");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		GUI.skin=skin;
		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2-160,200,50),musictext))
		{
			// Only the music object's audio is paused or played here; effect sounds are governed
			// by the next button.
			if(music){
				musicobj.audio.Pause();
				musictext="ON";
				music=false;
			} else {
				musicobj.audio.Play();
				musictext="OFF";
				music=true;
			}
		}
		
		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2-45,200,50),soundtext))
		{
			// Mute is set on each of the eight tagged effect sources in turn; an effect with any
			// other tag is not affected.
			if(sound){
				soundobj.audio.mute = true;
				dieobj.audio.mute = true;
				healthyobj.audio.mute = true;
				Debug.Log("111111111");
				jumpobj.audio.mute = true;
				junkobj.audio.mute = true;
				pauseobj.audio.mute = true;
				turnobj.audio.mute = true;
				coinobj.audio.mute = true;
				soundtext="ON";
				sound=false;
			} else {
				soundobj.audio.mute = false;
				dieobj.audio.mute = false;
				healthyobj.audio.mute = false;
				jumpobj.audio.mute = false;
				junkobj.audio.mute = false;
				pauseobj.audio.mute = false;
				turnobj.audio.mute = false;
				coinobj.audio.mute = false;
				soundtext="OFF";
				sound=true;
			}
		}

		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2+70,200,50),modetext))
		{
			if(mode){
				soundobj.audio.mute = true;
				modetext="STAGE";
				mode=false;
			} else {
				soundobj.audio.mute = false;
				modetext="COMMON";
				mode=true;
			}
		}

		if(GUI.Button(new Rect(Screen.width/2+180,Screen.height-220,200,50),"Return"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("MainMenu");
		}

	}
}
