/*
 * Spawns healthy food, unhealthy food and coins ahead of the runner, and runs the distance timers
 * for energy drain, fat burn-off and difficulty. In each unpaused frame, the frame time times
 * MainController speed is added to four distance accumulators. Each later step checks one
 * accumulator against its threshold, acts, and resets it to zero. Healthy food is kept in a list
 * and moved by this class. Unhealthy food and coins are parented to the newest road segment. Start
 * must run first to resolve the controllers and prefab arrays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class EnergyController : MonoBehaviour {

	#region CONSTANTS
	/// <summary>
	/// Distance that must be covered between two spawn rolls.
	/// </summary>
	private const int RANDOMIZE_DISTANCE = 10;
	
	private const float HEALTHY_FOOD_INTIAL_SPEED = 0.25f;

	private const float HEALTHY_SPEED_DIFFICULTY_INCREMENT = 0.05f;
	private const float HEALTHY_DIFFICULTY_INCREMENT = 0.05f;
	private const float UNHEALTHY_DIFFICULTY_INCREMENT = 0.05f;
	private const float COIN_DIFFICULTY_INCREMENT = 0.05f;

	private const float Y_POSITION = 25f;
	private const float LEFT_POSITION = 3.5f;
	private const float RIGHT_POSITION = -3.5f;
	private const float MIDDLE_POSITION = 0f;
	private const float FORWARD_POSITION = 50f;

	private const float COIN_POSITION_OFFSET = 3.7f;
	private const float NO_POSTION_OFFSET = 0f;

	private const float FAT_BURNOFF_DISTANCE = 300f;
	private const float ENERGY_BURNOFF_DISTANCE = 100f;
	private const float ENERGY_BURNOFF_INCREMENT = 5f;

	private const int DIFFICULTY_INCREASE_DISTANCE = 100;
	#endregion

	public Transform unhealthyFood1, unhealthyFood2, unhealthyFood3, unhealthyFood4;
	public Transform healthyFood1, healthyFood2, healthyFood3, healthyFood4;
	public Transform dietPill, energyPill, richPill, speedPill;
	public Transform coin;

	/// <summary>
	/// Spawn chances per roll as fractions of 1; increaseDifficultyPercentage rescales them as
	/// distance grows.
	/// </summary>
	private float healthyPercentage = 0.3f;
	private float unhealthyPercentage = 0.2f;
	private float coinPercentage = 0.3f;

	private MainController mainController;
	private LinkedList<Transform> roadList;
	//Use array for faster access
	private Transform[] healthyFoodArray, unhealthyFoodArray, coinArray;
	//Use ArrayList to allow removal of Transforms at middle of Array
	private ArrayList createdMovableFoodList;
	private YoyoController yoyoController;

	/// <summary>
	/// Lateral lane offsets; a spawn picks one by index.
	/// </summary>
	float[] arrayPosition = new float[] {LEFT_POSITION, RIGHT_POSITION, MIDDLE_POSITION};

	private float currDistanceRandomize;
	private float healthyFoodSpeed;
	private float currDistanceFatBurnoff;
	private float currDistanceEnergyBurnoff;
	private float currDistanceDifficultyIncrease;

	// Use this for initialization
	void Start () {
		initializeObjects();
	}

	// Update is called once per frame
	void Update () {
		// The trackers are advanced before the threshold checks read them; while paused, nothing
		// accumulates and healthy food stops moving.
		if(!yoyoController.isPaused) {
			updateDistanceTrackers();
			randomizeAllObectCreation();
			burnOffYoyoFatness();
			burnOffYoyoEnergy();
			increaseGameDifficulty();
			simulateFoodMovement();
			destroyHealthyFoodBehindCamera();
		}
	}

	private void updateDistanceTrackers() {
		// Multiplying by road speed makes the trackers count distance rather than seconds: at
		// speed 20 and a 0.05 s frame each one grows by 1.
		float deltaTime = Time.deltaTime*mainController.getSpeed();
		currDistanceFatBurnoff += deltaTime;
		currDistanceEnergyBurnoff += deltaTime;
		currDistanceDifficultyIncrease += deltaTime;
		currDistanceRandomize += deltaTime;
	}

	private void burnOffYoyoEnergy() {
		if(currDistanceEnergyBurnoff >= ENERGY_BURNOFF_DISTANCE) {
			// Energy drops by 5 for every 100 units travelled; no lower bound is applied here.
			YoyoState.YenergyBar -= ENERGY_BURNOFF_INCREMENT;
			currDistanceEnergyBurnoff = 0;
		}
	}

	private void burnOffYoyoFatness() {
		if(currDistanceFatBurnoff >= FAT_BURNOFF_DISTANCE) {
			// Only raises flags in YoyoState; the speed and fatness changes themselves happen in
			// code that reads them.
			YoyoState.YspeedRise = true;
			YoyoState.YfatnessDrop = true;
			currDistanceFatBurnoff = 0;
		}
	}

	private void increaseGameDifficulty() {
		if(currDistanceDifficultyIncrease >= DIFFICULTY_INCREASE_DISTANCE) {
			increaseDifficultyPercentage();
			currDistanceDifficultyIncrease = 0;
		}
	}

	private void increaseDifficultyPercentage() {
		// The factors compound: after one step healthy goes 0.3 → 0.285 and unhealthy 0.2 → 0.21,
		// and after n steps healthy is 0.3 * 0.95^n.
		healthyPercentage *= (1-HEALTHY_DIFFICULTY_INCREMENT);
		unhealthyPercentage *= (1+UNHEALTHY_DIFFICULTY_INCREMENT);
		coinPercentage *= (1-COIN_DIFFICULTY_INCREMENT);
		healthyFoodSpeed *= (1+HEALTHY_SPEED_DIFFICULTY_INCREMENT);
	}

	private void initializeObjects() {
		// Requires a MainController on this same GameObject and a scene object named
		// "Yoyo_Character" carrying a YoyoController.
		mainController = this.transform.gameObject.GetComponent(typeof(MainController)) as MainController;
		roadList = mainController.getRoadList();
		yoyoController = (GameObject.Find("Yoyo_Character").transform.gameObject.GetComponent(typeof(YoyoController)) as YoyoController);

		Transform[] healthyFoodTransform = {healthyFood1, healthyFood2, healthyFood3, healthyFood4};
		Transform[] unhealthyFoodTransform = {unhealthyFood1, unhealthyFood2, unhealthyFood3, unhealthyFood4};
		Transform[] coinTransform = {coin};
		
		healthyFoodArray = healthyFoodTransform;
		unhealthyFoodArray = unhealthyFoodTransform;
		coinArray = coinTransform;

		createdMovableFoodList = new ArrayList();
		// Fixed at a quarter of the road speed at start, and raised only by
		// increaseDifficultyPercentage.
		healthyFoodSpeed = mainController.getSpeed() * HEALTHY_FOOD_INTIAL_SPEED;
	}

	private void randomizeAllObectCreation() {
		if(currDistanceRandomize >= RANDOMIZE_DISTANCE) {
			randomizeObjectCreation(healthyFoodArray, healthyPercentage, NO_POSTION_OFFSET, true);
			randomizeObjectCreation(unhealthyFoodArray, unhealthyPercentage, NO_POSTION_OFFSET, false);
			randomizeObjectCreation(coinArray, coinPercentage, COIN_POSITION_OFFSET, false);
			
			currDistanceRandomize = 0;
		}
	}

	private void randomizeObjectCreation(Transform[] array, float percentage, float positionOffset, bool movable) {
		// Range(1, 1001) yields 1 to 1000, so a percentage of 0.3 gives threshold 300 and a 30%
		// chance.
		int randomNumber = Random.Range(1, 1001);
		int threshold = (int)(1000*percentage);
		if(randomNumber <= threshold) {
			// One number picks both prefab and lane; for example 7 selects healthy prefab index 3
			// and lane index 1, which is the right lane.
			int foodIndex = randomNumber % array.Length;
			int arrayPositionIndex = randomNumber % arrayPosition.Length;
			createObject(array[foodIndex], arrayPosition[arrayPositionIndex], positionOffset, movable);
		}
	}

	private void createObject(Transform transform, float position, float positionOffset, bool movable) {
		Transform obtainedTransform = Instantiate(transform);
		// Moves the instance 50 forward along x, to height 25 plus offset (coins float 3.7 higher)
		// and sideways to the lane along z.
		obtainedTransform.Translate(FORWARD_POSITION, Y_POSITION+positionOffset, position);

		if(!movable) {
			// Parenting to the newest road segment makes the object travel with that segment.
			obtainedTransform.parent = roadList.Last.Value;
		} else {
			createdMovableFoodList.Add(obtainedTransform);
			print ("Healthy food created!: " + obtainedTransform.name);
		}
	}

	private void simulateFoodMovement() {
		foreach(Transform healthyFood in createdMovableFoodList) {
			// Healthy food moves backward more slowly than the road. At speed 20 with a food speed
			// of 5, it moves 15 units per second in -x.
			healthyFood.Translate(-Time.deltaTime*(mainController.getSpeed()-this.healthyFoodSpeed), 0, 0);
		}
	}

	private void destroyHealthyFoodBehindCamera() {
		// Food counts as behind once its world x falls below this controller's local x.
		float yoyoBackwardPosition = this.transform.localPosition.x;
		for(int count = 0; count < createdMovableFoodList.Count; count++) {
			Transform healthyFood = createdMovableFoodList[count] as Transform;
			//if healthy food is behind the camera, destroy
			if(healthyFood.position.x < yoyoBackwardPosition) {
				createdMovableFoodList.RemoveAt(count--);
				print ("Destroy: " + healthyFood.gameObject.name);
				Destroy(healthyFood.gameObject);
			}
		}
	}
}
