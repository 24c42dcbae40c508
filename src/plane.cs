/*
 * Runs a shop screen: each OnGUI pass reads the "sumcoins" preference, shows it beside a coin
 * texture, and draws Return plus four price buttons. With at least 5 coins, a price button takes 5
 * off and adds one to a pill count preference, which Replay on the win and fail screens loads into
 * YoyoState.
 */
using UnityEngine;

public class plane : UnityEngine.MonoBehaviour {
	public GUISkin skin;
	public Texture texture;
	string pricetext = "5 Coins";

	 GameObject soundobj;

	void Start(){

		// Found by tag; the same object's audio plays on Return and on each purchase.
		soundobj = GameObject.FindGameObjectWithTag("buttonsound");
	}
	
	void Update () {
		
		
	}
	
	void OnGUI () {


		GUI.skin = skin;
		int numcoins = PlayerPrefs.GetInt ("sumcoins", 0);
		string numofCoins = numcoins.ToString ();

		GUI.Label (new Rect (Screen.width / 2, 100, 250, 50), texture);
		GUI.Label (new Rect (Screen.width / 2 + 70, 100, 250, 50), numofCoins);


		//Return 
		if (GUI.Button (new Rect(Screen.width*3/4, Screen.height*3/4, 150, 60),"Return"))
		{
			soundobj.audio.Play();
			Application.LoadLevel("MainMenu");
			
		}
		//case R
		if (GUI.Button (new Rect (Screen.width / 4 - 20, 420, 200, 50), pricetext)) {   
			// Checks the count read at the top of this pass; with 12 coins a purchase stores 7 and
			// raises YrPills from 0 to 1.
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				// The label has already been drawn, so the new count shows on the next GUI pass.
				numofCoins = PlayerPrefs.GetInt("sumcoins",0).ToString();
				
				soundobj.audio.Play();

				int rPills = PlayerPrefs.GetInt("YrPills",0);
				PlayerPrefs.SetInt("YrPills",rPills + 1);
				
			}
			
		}

		//case S
		if (GUI.Button (new Rect (Screen.width / 4 + 190, 420, 200, 50), pricetext)) {   
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				numofCoins = PlayerPrefs.GetInt("sumcoins",0).ToString();
				
				soundobj.audio.Play();
				int sPills = PlayerPrefs.GetInt("YsPills",0);
				PlayerPrefs.SetInt("YsPills",sPills + 1);
				
			}
			
		}

		//case D
		if (GUI.Button (new Rect (Screen.width / 4 + 400, 420, 200, 50), pricetext)) {   
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				numofCoins = PlayerPrefs.GetInt("sumcoins",0).ToString();
				
				soundobj.audio.Play();
				 int dPills = PlayerPrefs.GetInt("YdPills",0);
				PlayerPrefs.SetInt("YdPills",dPills + 1);
				
			}
			
		}

		//case E

		if (GUI.Button (new Rect (Screen.width / 4 + 610, 420, 200, 50), pricetext)) {   
			if ( numcoins >= 5 ) {
				
				PlayerPrefs.SetInt("sumcoins",numcoins - 5);
				
				numofCoins = PlayerPrefs.GetInt("sumcoins",0).ToString();
				
				soundobj.audio.Play();
				int ePills = PlayerPrefs.GetInt("YePills",0);
				PlayerPrefs.SetInt("YePills",ePills + 1);
				
			}
			
		}
	}
}
