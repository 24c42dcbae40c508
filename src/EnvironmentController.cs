/*
 * Scatters roadside scenery beside the road as the runner advances. After every 5 units of
 * distance, measured as frame time times MainController speed, it rolls once for each of seven
 * scenery kinds, each with its own fixed chance. A hit creates one prefab of that kind 300 units
 * ahead on the left or right side. Each piece is pushed away from the road by a random amount plus
 * a per-kind offset. It is then parented to the newest road segment so it moves with the road.
 * Start must run before Update to resolve the controllers and arrays.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnvironmentController : MonoBehaviour {

	#region CONSTANTS
	private const float RANDOMIZE_DISTANCE = 5f;

	/// <summary>
	/// Chances per roll as fractions of 1; unlike food, these never change with difficulty.
	/// </summary>
	private const float HOUSE_PERCENTAGE = 0.05f;
	private const float ROCK_PERCENTAGE = 0.075f;
	private const float FLOWER_PERCENTAGE = 0.5f;
	private const float CACTUS_PERCENTAGE = 0.5f;
	private const float TREE_PERCENTAGE = 0.6f;
	private const float FOREST_PERCENTAGE = 0.05f;
	private const float SHROOM_PERCENTAGE = 0.075f;

	private const float Y_POSITION = 25f;
	private const float LEFT_POSITION = 12f;
	private const float RIGHT_POSITION = -12f;
	private const float FORWARD_POSITION = 300f;
	/// <summary>
	/// The random outward spread is 0 to 19 units, because a 1–100 roll is taken modulo this value.
	/// </summary>
	private const int POSITION_RANGE = 20;

	/// <summary>
	/// Extra outward distance per kind, added on top of the random spread.
	/// </summary>
	private const float HOUSE_POSTION_OFFSET = 3f;
	private const float ROCK_POSTION_OFFSET = 0f;
	private const float FLOWER_POSTION_OFFSET = 0f;
	private const float CACTUS_POSTION_OFFSET = 0f;
	private const float TREE_POSTION_OFFSET = 5f;
	private const float FOREST_POSTION_OFFSET = 10f;
	private const float SHROOM_POSTION_OFFSET = 3f;		
	#endregion

	public Transform house1, house2, house3;
	public Transform rock1, rock2, rock3, rock4, rock5;
	public Transform flower1, flower2, flower3, flower4, flower5;
	public Transform cactus1, cactus2, cactus3, cactus4, cactus5;
	public Transform tree1, tree2, tree3, tree4, tree5, tree6;
	public Transform forest;
	public Transform shroom1, shroom2, shroom3, shroom4, shroom5;

	private MainController mainController;
	private LinkedList<Transform> roadList;
	//Use array for faster access
	private Transform[] houseArray, rockArray, flowerArray, cactusArray, treeArray, forrestArray, shroomArray;
	private YoyoController yoyoController;

	/// <summary>
	/// Only two side positions and no middle one, so scenery is never placed at the road centre.
	/// </summary>
	float[] arrayPosition = new float[] {LEFT_POSITION, RIGHT_POSITION};

	private float currDistanceRandomize;

	// Use this for initialization
	void Start () {
		initializeObjects();
	}
	
	// Update is called once per frame
	void Update () {
		// While paused, distance stops accumulating and no scenery is created.
		if(!yoyoController.isPaused) {
			updateDistanceTrackers();
			randomizeAllObectCreation();		
		}
	}

	private void updateDistanceTrackers() {
		// Distance is frame time scaled by road speed, so spawn spacing follows distance covered
		// rather than time.
		float deltaTime = Time.deltaTime*mainController.getSpeed();
		currDistanceRandomize += deltaTime;
	}

	private void initializeObjects() {
		// Requires a MainController on this GameObject and a scene object named "Yoyo_Character"
		// with a YoyoController.
		mainController = this.transform.gameObject.GetComponent(typeof(MainController)) as MainController;
		roadList = mainController.getRoadList();
		yoyoController = (GameObject.Find("Yoyo_Character").transform.gameObject.GetComponent(typeof(YoyoController)) as YoyoController);

		Transform[] houseTransform = {house1, house2, house3};
		Transform[] rockTransform = {rock1, rock2, rock3, rock4, rock5};
		Transform[] flowerTransform = {flower1, flower2, flower3, flower4, flower5};
		Transform[] cactusTransform = {cactus1, cactus2, cactus3, cactus4, cactus5};
		Transform[] treeTransform = {tree1, tree2, tree3, tree4, tree5, tree6};
		// With a single forest prefab, the index modulo 1 is always 0.
		Transform[] forrestTransform = {forest};
		Transform[] shroomTransform = {shroom1, shroom2, shroom3, shroom4, shroom5};

		houseArray = houseTransform;
		rockArray = rockTransform;
		flowerArray = flowerTransform;
		cactusArray = cactusTransform;
		treeArray = treeTransform;
		forrestArray = forrestTransform;
		shroomArray = shroomTransform;
	}

	private void randomizeAllObectCreation() {
		if(currDistanceRandomize >= RANDOMIZE_DISTANCE) {
			randomizeObjectCreation(houseArray, HOUSE_PERCENTAGE, HOUSE_POSTION_OFFSET);
			randomizeObjectCreation(rockArray, ROCK_PERCENTAGE, ROCK_POSTION_OFFSET);
			randomizeObjectCreation(flowerArray, FLOWER_PERCENTAGE, FLOWER_POSTION_OFFSET);
			randomizeObjectCreation(cactusArray, CACTUS_PERCENTAGE, CACTUS_POSTION_OFFSET);
			randomizeObjectCreation(treeArray, TREE_PERCENTAGE, TREE_POSTION_OFFSET);
			randomizeObjectCreation(forrestArray, FOREST_PERCENTAGE, FOREST_POSTION_OFFSET);
			randomizeObjectCreation(shroomArray, SHROOM_PERCENTAGE, SHROOM_POSTION_OFFSET);

			currDistanceRandomize = 0;
		}
	}

	private void randomizeObjectCreation(Transform[] array, float percentage, float positionOffset) {
		int randomNumber = Random.Range(1, 1001);
		// Example: house chance 0.05 gives threshold 50, so only rolls 1 to 50 (5%) create a
		// house.
		int threshold = (int)(1000*percentage);
		if(randomNumber <= threshold) {
			// The same number chooses prefab and side: even numbers go left and odd ones right.
			// For trees, roll 37 picks tree2 on the right.
			int foodIndex = randomNumber % array.Length;
			int arrayPositionIndex = randomNumber % arrayPosition.Length;
			createEnvironmentObject(array[foodIndex], arrayPosition[arrayPositionIndex], positionOffset);
		}
	}

	private void createEnvironmentObject(Transform transform, float position, float positionOffset) {
		int randomRange = Random.Range(1, 101);
		float adjustedPosition;
		// The side's sign decides the direction, so the spread and offset always push outward.
		// Example: right side -12, roll 47 → 7, tree offset 5 → -24.
		if(position < 0) {
			adjustedPosition = position - (randomRange % POSITION_RANGE) - positionOffset;
		} else {
			adjustedPosition = position + (randomRange % POSITION_RANGE) + positionOffset;
		}

		Transform obtainedTransform = Instantiate(transform);
		// Places the instance 300 ahead along x, at height 25, and sideways along z by the
		// adjusted amount.
		obtainedTransform.Translate(FORWARD_POSITION, Y_POSITION, adjustedPosition);
		// Parenting to the last road segment makes the scenery move along with the road.
		obtainedTransform.parent = roadList.Last.Value;
	}
}
