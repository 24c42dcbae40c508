/*
 * Shows the second story page as two text lines plus Skip and Back buttons; both buttons store 1
 * under "playstory" and load MainMenu.
 */
using UnityEngine;

public class Story1 : MonoBehaviour {
	public GUISkin skin;
	void OnGUI (){
		GUIStyle normal = new GUIStyle ();
		normal.fontSize = 20;
		normal.fontStyle = FontStyle.BoldAndItalic;
		normal.normal.textColor = Color.green;
		// Label rows sit 30 pixels apart, starting at y 600; the buttons start at 660, just below
		// the second row.
		GUI.Label (new Rect (145, 600, 500, 600), "This made Xin very angry! Full of rage, she cast a spell and within seconds, the food started running away",normal);
			GUI.Label (new Rect (145, 630, 500, 600), " from the village. The villagers started running to chase after the food to survive! ",normal);
		GUI.skin = skin;
		if(GUI.Button(new Rect(145,660,250f,50f),"Skip")){
			PlayerPrefs.SetInt ("playstory", 1);
			Application.LoadLevel("MainMenu");
			
		}else if(GUI.Button(new Rect(960,660,250f,50f),"Back")){
			PlayerPrefs.SetInt ("playstory", 1);
			Application.LoadLevel("MainMenu");
			
		}
		
		
		
	}
}
