using UnityEngine;

public class Yoyosize : MonoBehaviour {
	
	float initialYPosition;
	Transform[] arrayYoyo;
	Transform currYoyo;
	
	Transform[] arrayFood;
	Transform currFood;
	
	private int currCharacterLane = 1;
	private float timeTracker;
	private const float TIME_FOR_YOYOCHANGE = 1f;
	private int yoyoFatnessLevel ;
	int yoyoMaxFatnessLevel = 10;
	private int foodLevel ;
	int foodMaxLevel = 10;
	
	private void Start () {
		initializeCharacter();
		initializeFood();
	}
	
	private void Update () {
		TimeChange ();
		updateTimeTracker();
		
	}
	private void updateTimeTracker()
	{
		timeTracker += Time.deltaTime;
	}
	
	//To initilize character objects
	private void initializeCharacter()
	{
		arrayYoyo = new Transform[yoyoMaxFatnessLevel + 1];
		for(int i = 0; i < arrayYoyo.Length; i++)
		{
			
			Transform yoyoTransform = this.transform.FindChild("Yoyo_Fat" + i).transform;
			arrayYoyo[i] = yoyoTransform;
		}
		//initially set charcter to be the first character in the array
		currYoyo = arrayYoyo[yoyoFatnessLevel];
		setYoyoVisibility(yoyoFatnessLevel);
		
		initialYPosition = currYoyo.position.y;
	}
	
	//To initilize Food objects
	private void initializeFood()
	{
		arrayFood = new Transform[foodMaxLevel + 1];
		for(int i = 0; i < arrayFood.Length; i++)
		{
			
			Transform foodTransform = this.transform.FindChild("Food" + i).transform;
			
			arrayFood[i] = foodTransform;
		}
		
	}
	//To change Yoyo to fat or slim
	private void switchYoyoFatness(int fatnessLevel) 
	{
		//first get the current x and y axis position of the yoyo
		float prevPositionX = currYoyo.position.x;
		float prevPositionY = currYoyo.position.y;
		float prevPositionZ = currYoyo.position.z;
		
		//set the yoyo's visibility according to fatness level
		setYoyoVisibility(fatnessLevel);
		
		currYoyo = arrayYoyo[fatnessLevel];
		//apply the x and y axis position and change to new yoyo character
		currYoyo.position = new Vector3(prevPositionX, prevPositionY, prevPositionZ);
	}
	
	//to set yoyo character object visibility depending on its fatness level
	private void setYoyoVisibility(int fatnessLevel)
	{
		for(int i = 0; i < arrayYoyo.Length; i++) {
			if(i == fatnessLevel) {
				arrayYoyo[i].gameObject.SetActive(true);
			} else {
				arrayYoyo[i].gameObject.SetActive(false);
			}
		}
	}
	
	private void TimeChange()
	{
		
		
		if (timeTracker >= TIME_FOR_YOYOCHANGE) 
		{
			//This call method will make fatness level increasing
			int newFatnessLevel;
			if(yoyoFatnessLevel == yoyoMaxFatnessLevel) {
				newFatnessLevel = yoyoMaxFatnessLevel;
			} else {
				newFatnessLevel = yoyoFatnessLevel = yoyoFatnessLevel + 1;
			}
			switchYoyoFatness(newFatnessLevel);
			
			foodLevel++;
			//Set timeTracker back to 0
			timeTracker = 0.0f;
			
			//The foodes will disappear every 1 sec
			GameObject food = GameObject.Find ("Food"+ foodLevel);
			if (food != null) {
				Destroy (food.gameObject);
			}
			
			
		}
		
		
	}
	
	
	
}
