using UnityEngine;

public class plane : UnityEngine.MonoBehaviour {
	public GUISkin skin;
	public Texture texture;
	string butttex2 = "5 Coins";

	 GameObject soundobj;

	void Start(){

		soundobj = GameObject.FindGameObjectWithTag("buttonsound");
	}
	
	void Update () {
		
		
	}
	
	void OnGUI () {


		GUI.skin = skin;
		string numofCoins;

		int sumcoins = PlayerPrefs.GetInt ("sumcoins", 0);
		
		numofCoins = sumcoins.ToString ();
		int numcoins = PlayerPrefs.GetInt ("sumcoins", 0);

		int item2;
		int item3;
		int item4;
		int item5;

		GUI.Label (new Rect (Screen.width / 2, 100, 250, 50), texture);
		GUI.Label (new Rect (Screen.width / 2 + 70, 100, 250, 50), numofCoins);


		//Return 
		if (GUI.Button (new Rect(Screen.width*3/4, Screen.height*3/4, 150, 60),"Return"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("MainMenu");
			
		}
		//case R
		if (GUI.Button (new Rect (Screen.width / 4 - 20, 420, 200, 50), butttex2)) {   
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				int temp1 = PlayerPrefs.GetInt("sumcoins",0); 
				numofCoins = temp1.ToString();
				
				soundobj.audio.Play();

				item2 = PlayerPrefs.GetInt("YrPills",0);
				PlayerPrefs.SetInt("YrPills",item2 + 1);
				
			}
			
		}

		//case S
		if (GUI.Button (new Rect (Screen.width / 4 + 190, 420, 200, 50), butttex2)) {   
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				int temp1 = PlayerPrefs.GetInt("sumcoins",0); 
				numofCoins = temp1.ToString();
				
				soundobj.audio.Play();
				item3 = PlayerPrefs.GetInt("YsPills",0);
				PlayerPrefs.SetInt("YsPills",item3 + 1);
				
			}
			
		}

		//case D
		if (GUI.Button (new Rect (Screen.width / 4 + 400, 420, 200, 50), butttex2)) {   
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				int temp1 = PlayerPrefs.GetInt("sumcoins",0); 
				numofCoins = temp1.ToString();
				
				soundobj.audio.Play();
				 item4 = PlayerPrefs.GetInt("YdPills",0);
				PlayerPrefs.SetInt("YdPills",item4 + 1);
				
			}
			
		}

		//case E

		if (GUI.Button (new Rect (Screen.width / 4 + 610, 420, 200, 50), butttex2)) {   
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				int temp1 = PlayerPrefs.GetInt("sumcoins",0); 
				numofCoins = temp1.ToString();
				
				soundobj.audio.Play();
				item5 = PlayerPrefs.GetInt("YePills",0);
				PlayerPrefs.SetInt("YePills",item5 + 1);
				
			}
			
		}
	}
}
