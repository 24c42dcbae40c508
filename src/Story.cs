/*
 * Shows the first story page: each OnGUI pass draws three text lines and two buttons; either
 * button stores 1 under "playstory", then loads MainMenu (Skip) or Page2 (Next).
 */
using UnityEngine;

public class Story : MonoBehaviour {
	public GUISkin skin;
	void Start () {

	}
	void OnGUI (){
		
		// Rebuilt on each GUI event; the labels use it directly, so the skin set below only styles
		// the buttons.
		GUIStyle normal = new GUIStyle ();
		normal.fontSize = 20;
		normal.fontStyle = FontStyle.BoldAndItalic;
		normal.normal.textColor = Color.green;
		
		
		GUI.Label (new Rect (145, 600, 500, 600), "Once upon a time, a beautiful little village called “Nanyang” was offered abundant food by the  witch, Xin.The",normal);
		GUI.Label (new Rect (145, 630, 500, 600), "villagers were living happily…too happily in fact that they got chubby and soon so large that nobody moved",normal);
		GUI.Label (new Rect (145, 660, 500, 600), "or did anything......",normal);
		GUI.skin = skin;
		if(GUI.Button(new Rect(145,700,250f,50f),"Skip")){
			PlayerPrefs.SetInt ("playstory", 1);
			Application.LoadLevel("MainMenu");
			
		}else if(GUI.Button(new Rect(960,700,250f,50f),"Next")){
			PlayerPrefs.SetInt ("playstory", 1);
			Application.LoadLevel("Page2");
			
		}
		
		
	}
}
