using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class is responsible for changing the speed of the Yoyo
/// character, adjust the speed of background scrolling and produce
/// the infinite illusion.
/// </summary>
public class MainController : MonoBehaviour
{
	/** total number of roads **/
	private const int NUMBER_OF_ROADS = 3;
	/** speed increment **/
	private const float SPEED_INCREMENT = 8.0f;
	/** roads prefab **/
	public Transform roadPrefab;
	/** linked list that contains roads **/
	private LinkedList<Transform> roadList;
	/**distance between side and edge of road**/
	private const float ROAD_EDGE_OFFSET = 2.65f;
	/**distance between two roads**/
	private const float ROAD_POSITION_OFFSET = 4.3f;
	/**current speed**/
	private float speed = YoyoState.Yspeed * ARTIFICIAL_SPEED_UP_FACTOR;
	/**handler for yoyo_controller**/
	private YoyoController yoyoController;
	//for info
	private string stageInfo = string.Empty;
	private bool showUnhealthy;
	private int richPillMode;
	public Texture texture;
	/**artificial speed up factor**/
	private const float ARTIFICIAL_SPEED_UP_FACTOR = 50.0f;

	/**pill effect**/
	private const float PILL_EFFECT_DISTANCE = 100.0f;

	public GameObject DIE;

	private GameObject die;

	private void DisplayCoinsCount(){
		GUI.Label (new Rect (Screen.width - 150, 15, 100, 50), texture);
		GUIStyle guiStyle = new GUIStyle (); 
		guiStyle.fontSize = 30; 
		guiStyle.fontStyle = FontStyle.Bold; 
		guiStyle.normal.textColor = Color.yellow; 
		Rect rt2 = new Rect(Screen.width - 95, 20, 100, 50);
		GUI.Label (rt2, YoyoState.Ycoins.ToString(), guiStyle);
	}

	/**
	 * Show distance covered so far by player
	 **/
	private void DisplayDistanceCovered ()
	{
		GUIStyle guiStyle = new GUIStyle (); 
		guiStyle.fontSize = 30; 
		guiStyle.fontStyle = FontStyle.Bold; 
		guiStyle.normal.textColor = Color.yellow; 
		Rect rt3 = new Rect(745, 15, 100, 50);
		GUI.Label (rt3, ((int)YoyoState.Ydistance).ToString(), guiStyle);
	}

	private void DisplayStageInformation(){
		if (!Option.mode) {
			GUIStyle guiStyle2 = new GUIStyle (); 
			guiStyle2.fontSize = 20; 
			guiStyle2.fontStyle = FontStyle.Bold; 
			guiStyle2.normal.textColor = Color.gray; 
			Rect rt4 = new Rect(655, 60, 100, 50);
			GUI.Label (rt4, stageInfo, guiStyle2);

			GUIStyle guiStyle = new GUIStyle (); 
			guiStyle.fontSize = 30; 
			guiStyle.fontStyle = FontStyle.Bold; 
			guiStyle.normal.textColor = Color.yellow; 
			Rect rt = new Rect(Screen.width - 180, 85, 100, 50);
			GUI.Label (rt, "Healthy", guiStyle2);
			Rect rt2 = new Rect(Screen.width - 95, 80, 100, 50);
			GUI.Label (rt2, YoyoState.YhealthyCollection.ToString(), guiStyle);
			if (showUnhealthy) {
				Rect rt5 = new Rect(Screen.width - 203, 145, 100, 50);
				GUI.Label (rt5, "Unhealthy", guiStyle2);
				Rect rt6 = new Rect(Screen.width - 95, 140, 100, 50);
				GUI.Label (rt6, YoyoState.YunhealthyCollection.ToString(), guiStyle);
			}
		}
	}


	/**
	 *  Display distance, speed, and Yoyo's energy to user
	 **/
	void OnGUI ()
	{
		DisplayStageInformation ();
		DisplayCoinsCount ();
		DisplayDistanceCovered ();
		GUIStyle guiStyle = new GUIStyle (); 
		guiStyle.fontSize = 20; 
		guiStyle.fontStyle = FontStyle.Bold; 
		guiStyle.normal.textColor = Color.green; 
		Rect rt = new Rect(100, 20, 100, 50);
		Rect rt2 = new Rect (390, 20, 100, 50);
		Rect rt3 = new Rect (655, 20, 100, 50);
		GUI.Label (rt, "Energy", guiStyle);
		GUI.Label (rt2, "Speed", guiStyle);
		GUI.Label (rt3, "Distance", guiStyle);
	}

	/// <summary>
	/// Called when character enables the initialize level.
	/// </summary>
	void OnEnable ()
	{
		initializeObjects ();
	}

	/// <summary>
	/// Start this instance, find or create the die sound and apply pills.
	/// </summary>
	void Start ()
	{

		die = GameObject.FindGameObjectWithTag("diesound");
		if(die==null){
			die=Instantiate(DIE);
		}

		Time.timeScale = 1;
		usePills ();

	}

	/// <summary>
	/// Update this instance and call updateRoad and simulateRunning for each frame.
	/// </summary>
	void Update ()
	{
		updateRoads ();
		simulateRunning ();
		handleYoyoSpeedChange ();
		updateDistanceCovered ();
		checkGameEnd ();
	}

	private void usePills(){
		if (YoyoState.YdPills != 0) {
			YoyoState.Ydistance+= YoyoState.YdPills*PILL_EFFECT_DISTANCE;
			YoyoState.YdPills=0;
			PlayerPrefs.SetInt ("YdPills",0);
		}
		if (YoyoState.YePills != 0) {
			YoyoState.YMaxEnergy+= YoyoState.YePills*5;
			YoyoState.YePills=0;
			PlayerPrefs.SetInt ("YePills",0);
		}
		if (YoyoState.YsPills != 0) {
			YoyoState.YspeedRise=true;
			YoyoState.YfatnessDrop=true;
			YoyoState.YsPills--;
			PlayerPrefs.SetInt ("YsPills", PlayerPrefs.GetInt("YsPills") - 1);	 
		}
		if (YoyoState.YrPills != 0) {
			richPillMode = YoyoState.YrPills;
			YoyoState.YrPills = 0;
			PlayerPrefs.SetInt ("YrPills", 0);
		}
	}

	private void calculateCoinCount(){
		if (richPillMode != 0) {
			int bonus = YoyoState.Ycoins/10;
			YoyoState.Ycoins += bonus;
			richPillMode = 0;
		}
	}

	/// <summary>
	/// Check if current game has ended.
	/// </summary>
	private void checkGameEnd ()
	{
		if (Option.mode) {
			if (YoyoState.YenergyBar == 0 || YoyoState.YfatnessLevel == YoyoState.YMaxFatnessLevel) {
				calculateCoinCount ();
				int dis = (int)YoyoState.Ydistance;

				PlayerPrefs.SetInt ("curdistance", dis);
				int num = PlayerPrefs.GetInt ("highest" + (9) + "distance"); 
				int sumcoin = PlayerPrefs.GetInt ("sumcoins", 0);
				PlayerPrefs.SetInt ("sumcoins", YoyoState.Ycoins+sumcoin);
				print(dis+"&&&"+num);
				die.audio.Play();

				if(dis>num){
					Application.LoadLevel ("Name");
				}
				else{
					Application.LoadLevel ("Win");
				}

				resetYoyoFoodCollection();
				print ("##### GAME OVER #####");
			}
		} else {                   //stage mode
			int stage = PlayerPrefs.GetInt ("curstage", 1);
			bool stagePass = false;
			bool stageFail = false;
			switch (stage)
			{
			case 1:
				stageInfo = "Stage 1: Collect 10 healthy food";
				showUnhealthy = false;
				if (YoyoState.YhealthyCollection == 10) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				break;
			case 2:
				stageInfo = "Stage 2: 15 healthy food. < 5 unhealhty food";
				showUnhealthy = true;
				if (YoyoState.YhealthyCollection == 15) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				if (YoyoState.YunhealthyCollection == 5) {
					stageFail = true;
					resetYoyoFoodCollection();
				}
				break;
			case 3:
				stageInfo = "Stage 3: 20 healthy food. < 3 unhealhty food";
				showUnhealthy = true;
				if (YoyoState.YhealthyCollection == 20) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				if (YoyoState.YunhealthyCollection == 3) {
					stageFail = true;
					resetYoyoFoodCollection();
				}
				break;
			case 4:
				stageInfo = "Stage 4: 25 healthy food. No unhealhty food";
				showUnhealthy = false;
				if (YoyoState.YhealthyCollection == 25) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				if (YoyoState.YunhealthyCollection == 1) {
					stageFail = true;
					resetYoyoFoodCollection();
				}
				break;
			case 5:
				stageInfo = "Stage 5: 25 healthy food. Only use two left lanes";
				showUnhealthy = false;
				if (YoyoState.YhealthyCollection == 25) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				if (yoyoController.getYoyoCurrentLane () == 2) {
					stageFail = true;
					resetYoyoFoodCollection();
				}
				break;
			case 6:
				stageInfo = "Stage 6: 30 healthy. Two right lanes. < 5 unhealthy.";
				showUnhealthy = true;
				if (YoyoState.YhealthyCollection == 30) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				if (yoyoController.getYoyoCurrentLane () == 0 || YoyoState.YunhealthyCollection == 5) {
					stageFail = true;
					resetYoyoFoodCollection();
				}
				break;
			case 7:
				stageInfo = "Stage 7: 30 healthy. No lane change. < 5 unhealthy.";
				showUnhealthy = true;
				if (YoyoState.YhealthyCollection == 30) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				if (yoyoController.getYoyoCurrentLane () != 1 || YoyoState.YunhealthyCollection == 5) {
					stageFail = true;
					resetYoyoFoodCollection();
				}
				break;
			case 8:
				stageInfo = "Stage 8: 30 healthy. No lane change. No unhealthy.";
				showUnhealthy = false;
				if (YoyoState.YhealthyCollection == 30) {
					stagePass = true;
					resetYoyoFoodCollection();
				}
				if (yoyoController.getYoyoCurrentLane () != 1 || YoyoState.YunhealthyCollection == 1) {
					stageFail = true;
					resetYoyoFoodCollection();
				}
				break;
			}
			if (YoyoState.YenergyBar == 0 || YoyoState.YfatnessLevel == YoyoState.YMaxFatnessLevel) {
				stageFail = true;
				resetYoyoFoodCollection();
			}
			if (stagePass) {
				calculateCoinCount ();
				int dis = (int)YoyoState.Ydistance;
				PlayerPrefs.SetInt ("curdistance", dis);
				print ("##### GAME OVER #####" + dis);
				int sumcoin = PlayerPrefs.GetInt ("sumcoins", 0);
				PlayerPrefs.SetInt ("sumcoins", YoyoState.Ycoins+sumcoin);
				die.audio.Play();
				resetYoyoFoodCollection();
				Application.LoadLevel ("Win");
			}
			else if (stageFail) {
				calculateCoinCount ();
				int distance = (int)YoyoState.Ydistance;
				print ("##### GAME OVER #####" + distance);
				PlayerPrefs.SetInt ("curdistance", distance);
				int sumcoin = PlayerPrefs.GetInt ("sumcoins", 0);
				PlayerPrefs.SetInt ("sumcoins", YoyoState.Ycoins+sumcoin);
				die.audio.Play();
				resetYoyoFoodCollection();

				Application.LoadLevel ("Fail");
			}
		}
	}

	private void resetYoyoFoodCollection(){
		YoyoState.YhealthyCollection = 0;
		YoyoState.YunhealthyCollection = 0;
	}

	/// <summary>
	/// Initializes the objects.
	/// Place all the roads parallel on x-direction.
	/// Initialize location for player 
	/// </summary>
	private void initializeObjects ()
	{
		roadList = new LinkedList<Transform> ();
		
		for (int i=0; i<NUMBER_OF_ROADS; i++) {
			Transform road = Instantiate (roadPrefab);
			
			if (i > 0) {
				road.Translate (roadList.Last.Value.renderer.bounds.size.x + roadList.Last.Value.localPosition.x-ROAD_EDGE_OFFSET*NUMBER_OF_ROADS, 0.0f, ROAD_POSITION_OFFSET);			
			}
			
			roadList.AddLast (road);
		}
		//find yoyo controller to adjust speed
		yoyoController = GameObject.Find ("Yoyo_Character").gameObject.GetComponent (typeof(YoyoController)) as YoyoController;
	}

	/// <summary>
	/// Update the distance covered.
	/// </summary>
	private void updateDistanceCovered ()
	{
		YoyoState.Ydistance += (Time.deltaTime * speed);
		if (YoyoState.YenergyBar < 0)
			YoyoState.YenergyBar = 0;
	}

	/// <summary>
	/// Updates roads based on game state.
	/// Destroy roads that are invisible to player from the scene as the scene
	/// moves further into the distance for memory efficiency.
	/// Push the roads into linked list so that the scene can be continuous.
	/// </summary>
	private void updateRoads ()
	{
		Transform road = roadList.First.Value;

		Transform roadLast = roadList.Last.Value;

		float cx = transform.localPosition.x;

		Vector3 roadPos = road.localPosition;

		float dx = roadPos.x + (road.renderer.bounds.size.x / 2);

		if (dx<cx) {
			roadList.Remove (road);
			Destroy (road.gameObject);
			Transform newRoad = Instantiate (roadPrefab);
			
			newRoad.Translate (roadLast.renderer.bounds.size.x + roadLast.localPosition.x-ROAD_EDGE_OFFSET*NUMBER_OF_ROADS, 0.0f, ROAD_POSITION_OFFSET);
			
			roadList.AddLast (newRoad);
		}	
	}

	/// <summary>
	/// Simulates the running effect.
	/// </summary>
	private void simulateRunning ()
	{
		foreach (Transform road in roadList) {
			road.Translate (-Time.deltaTime * speed, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Handles the yoyo character speed change, artificial speed up for slow down.
	/// First condition checks for speed increase.
	/// </summary>
	private void handleYoyoSpeedChange ()
	{
		if (YoyoState.YspeedRise) {
			speed += SPEED_INCREMENT;
			YoyoState.Yspeed = speed/ARTIFICIAL_SPEED_UP_FACTOR;
			YoyoState.YspeedRise = false;
		} else if (YoyoState.YspeedDrop) {
			if((speed - SPEED_INCREMENT) > 0.0f){
				speed -= SPEED_INCREMENT;
				YoyoState.Yspeed = speed/ARTIFICIAL_SPEED_UP_FACTOR;
				YoyoState.YspeedDrop = false;
			}else{
				YoyoState.Yspeed = 0;
				YoyoState.YspeedDrop = false;
			}
		}
	}

	/// <summary>
	/// Gets the road list.
	/// </summary>
	/// <returns>The road list.</returns>
	public LinkedList<Transform> getRoadList ()
	{
		return roadList;
	}

	/// <summary>
	/// return current speed
	/// </summary>
	public float getSpeed(){
		return speed;
	}
}
