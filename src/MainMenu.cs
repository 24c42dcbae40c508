using UnityEngine;

/// <summary>
/// Main menu.
/// </summary>
public class MainMenu : MonoBehaviour 
{	
	/// <summary>
	/// The skin.
	/// </summary>
	public GUISkin skin;
	/// <summary>
	/// The music play when select different buttons.
	/// </summary>
	public GameObject obje;
	GameObject soundobj;
	/// <summary>
	/// Sets up scene, load usefl pills bought from shop or 0.
	/// </summary>
	void Start()
	{
		YoyoState.YdPills=PlayerPrefs.GetInt("YdPills",0);
		YoyoState.YePills=PlayerPrefs.GetInt("YePills",0);
		YoyoState.YrPills=PlayerPrefs.GetInt("YrPills",0);
		YoyoState.YsPills=PlayerPrefs.GetInt("YsPills",0);
		soundobj = GameObject.FindGameObjectWithTag("buttonsound");
		if(soundobj==null){
			soundobj=Instantiate(obje);
		}
	}
	
	/// <summary>
	/// Updates scene for Frame.
	/// </summary>
	void Update()
	{
	}
	
	/// <summary>
	/// Loads buttons and play intent upon tab
	/// </summary>
	void OnGUI()
	{
		GUI.skin = skin;
		int cx = Screen.width/3-100;
		if(GUI.Button (new Rect(cx, 420, 250, 50),"Start game"))
		{
			soundobj.audio.Play();
			YoyoState.Ydistance=0.0f;
			YoyoState.Yspeed=100.0f/ 90.0f;
			YoyoState.YspeedDrop=false;
			YoyoState.YspeedRise=false;
			YoyoState.YgameTime=0f;
			YoyoState.YenergyBar=100;
			YoyoState.YfatnessLevel=5;
			YoyoState.YfatnessDrop=false;
			YoyoState.YfatnessRise=false;
			YoyoState.YMaxFatnessLevel=10;
			YoyoState.Ycoins = 0;
			int playstory = PlayerPrefs.GetInt ("playstory", 0);
			if (playstory == 1) {
				if(Option.mode){
					Application.LoadLevel("Main");      
				}
				else{
					Application.LoadLevel("Stagemode");
				}
			}
			else{
				if(Option.mode){
					Application.LoadLevel("Page1");      
				}
				else{
					Application.LoadLevel("Stagemode");
				}
			}
		}

		else if(GUI.Button (new Rect(cx, 480, 250, 50),"Ranking list"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("Ranking");
		}
		else if(GUI.Button (new Rect(cx, 540, 250, 50),"Option"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("Option");
		}
		else if(GUI.Button (new Rect(cx, 600, 250, 50),"Shop"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("Shop");
		}
		else if(GUI.Button (new Rect(cx, 660, 250, 50),"Backstory"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("Page1");
		}
		else if(GUI.Button (new Rect(cx, 720, 250, 50),"Exit"))
		{
			 Application.Quit();
		}
	}
}
