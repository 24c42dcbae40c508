using UnityEngine;

/// <summary>
/// To handle all activities relate to player input and the corresponding
/// positional changes in-game.
/// </summary>
public class YoyoController : MonoBehaviour {
    private const string RUN_ANIMATION = "Run2";
    private const string JUMP_ANIMATION = "Jump2";
    /* Constant used to increment the animation speed after each level-up */
    private const float ANIMATION_SPEED_INCREMENT = 0.2f;
	/* Constant used to make more difference from fastest speed and slowest*/
	private const float MAX_ANIMATION_SPEED = 2f;

    //Yoyo will move (x3) the distance of left-right key pressed
    private const float SIDE_MOVEMENT_SCALE = 3f;
    private const float JUMP_FORCE = 300f;
    private const int NUMBER_OF_LANES = 3;

	public bool isPaused;
	
	public GUISkin Pause;
	public GUISkin Resume;

	 public GameObject JUMP;
	 public GameObject TURN;
	 public GameObject PAUSE;


	 private GameObject jump;
	 private GameObject turn;
	 private GameObject pause;


    private int currCharacterLane = 1;

	// Use this for initialization
	void Start () {
		this.jump = GameObject.FindGameObjectWithTag("jumpsound");
		this.turn = GameObject.FindGameObjectWithTag("turnsound");
		this.pause = GameObject.FindGameObjectWithTag("pausesound");

        initializeCharacter();
		if (this.jump == null){ 
		this.jump = Instantiate (JUMP);
		}
		if (this.turn == null){ 
			this.turn = Instantiate (TURN);
		}
		if (this.pause == null){ 
			this.pause = Instantiate (PAUSE);
		}

	}

    private float initialYPosition;
    private Transform[] arrayYoyo;
    private Transform currYoyo;
	

    // Update is called once per frame
    void Update()
    {
        if(!isPaused) {
            handleKeyboardInput();
        }
        handleYoyoFatnessChange();
    }

    #region Initialization Functions
    //To initilize character objects
    private void initializeCharacter()
    {
        arrayYoyo = new Transform[YoyoState.YMaxFatnessLevel + 1];
        for(int i = 0; i < arrayYoyo.Length; i++)
        {
            Transform yoyoTransform = this.transform.FindChild("Yoyo_Fat" + i).transform;

            yoyoTransform.animation[RUN_ANIMATION].speed = MAX_ANIMATION_SPEED - ANIMATION_SPEED_INCREMENT * i;
            arrayYoyo[i] = yoyoTransform;
        }
        //initially set character according to the current fatness level
        currYoyo = arrayYoyo[YoyoState.YfatnessLevel];
        setYoyoVisibility(YoyoState.YfatnessLevel);

        initialYPosition = currYoyo.position.y;
    }
    
    #endregion
    
    #region YoyoChange
    
    //this method handle and represent all scene changing aspect for yoyo
    //accordingly to its fatness level.
    private void handleYoyoFatnessChange() {
      
		//If yoyo's fatness is decreasing, decrement the current fatness level
		//until the minimum fatness level (0) is reached
		if(YoyoState.YfatnessDrop) {
			int newFatnessLevel;
			if(YoyoState.YfatnessLevel == 0) {
				newFatnessLevel = 0;
			} else {
				newFatnessLevel = --YoyoState.YfatnessLevel;
			}
			switchYoyoFatness(newFatnessLevel);
			print ("Current Yoyo's Fatness " + YoyoState.YfatnessLevel);
			YoyoState.YfatnessDrop = false;
		} 
		//If yoyo's fatness is increasing, increment the current fatness level
		//until the maximum fatness level (10) is reached
		else if(YoyoState.YfatnessRise) {
			int newFatnessLevel;
			if(YoyoState.YfatnessLevel == YoyoState.YMaxFatnessLevel) {
				newFatnessLevel = YoyoState.YMaxFatnessLevel;
			} else {
				newFatnessLevel = ++YoyoState.YfatnessLevel;
			}
			switchYoyoFatness(newFatnessLevel);
			print ("Current Yoyo's Fatness " + YoyoState.YfatnessLevel);
			YoyoState.YfatnessRise = false;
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
    #endregion

    //Handle the yoyo jump simulation
    private void simulateYoyoJump()
    {
        float currentYoyoSpeed = currYoyo.animation[RUN_ANIMATION].speed;

        currYoyo.animation.PlayQueued(JUMP_ANIMATION, QueueMode.PlayNow);
        //give it a thrust on the y axis (jump simulation)
        currYoyo.rigidbody.AddRelativeForce(0, JUMP_FORCE, 0);
        currYoyo.rotation = Quaternion.identity;
        currYoyo.Rotate(0f, 90f, 0f);
        AnimationState newYoyoState = currYoyo.animation.PlayQueued(RUN_ANIMATION, QueueMode.CompleteOthers);
        newYoyoState.speed = currentYoyoSpeed;
    }

    #region KEYBOARD CONTROLS
    //handle the calling of methods to simulate a jump and side movement
    private void handleKeyboardInput() {
        if(Input.GetKeyDown(KeyCode.DownArrow)) {

		} else if (Input.GetKeyDown(KeyCode.UpArrow)) {
				
			}
        
        else if(Input.GetKeyDown(KeyCode.Space)) {
            //player can only jump when the current position is on the ground constant
            if(currYoyo.position.y - initialYPosition < 1.0 * 10e-4) {
                //play the jump sound
				this.jump.audio.Play();

				simulateYoyoJump();
			}
        } 
        else if(Input.GetKeyDown(KeyCode.LeftArrow)) {
            if(currCharacterLane > 0) {
                //can only move between each lane if on the ground.
                if(currYoyo.position.y - initialYPosition < 5.0 * 10e-4) {
                    //play the turn sound
                   this.turn.audio.Play();
                    currYoyo.Translate(-SIDE_MOVEMENT_SCALE, 0, 0);
                    currCharacterLane--;
                }
            }
            
        } else if(Input.GetKeyDown(KeyCode.RightArrow) && currCharacterLane < (NUMBER_OF_LANES - 1)) {
            if(currYoyo.position.y - initialYPosition < 5.0 * 10e-4) {
                //play the turn sound
				this.turn.audio.Play();

                currYoyo.Translate(SIDE_MOVEMENT_SCALE, 0, 0);
                currCharacterLane++;
            }
        }        
    }
    #endregion
	//Pause game
	void PauseGame() {
		isPaused = true;
		//play the sound
		this.pause.audio.Play();
		Time.timeScale = 0;
		
	}
	//Resume the game
	void StartGame(){
		isPaused = false;
		
		Time.timeScale = 1;
	}

	void OnGUI (){
		if(!isPaused){
			GUI.skin = Pause;
			GUILayout.BeginArea(new Rect(Screen.width-100,0,100,100));
			GUILayout.BeginVertical();
			
			if(GUILayout.Button(string.Empty,GUILayout.Height(100))) {
				
				
				//When game is Paused
				PauseGame();
				
				
			}
			
			GUILayout.EndVertical();
			GUILayout.EndArea();

		}
		else{
			GUI.skin = Resume;
			GUILayout.BeginArea(new Rect(Screen.width-100,0,100,100));
			GUILayout.BeginVertical();
			
			if(GUILayout.Button(string.Empty,GUILayout.Height(100))) {
				
				//When game is Start
				StartGame();
				
				
			}
			
			GUILayout.EndVertical();
			GUILayout.EndArea();
		}
	}

	//get the current lane of yoyo
	public int getYoyoCurrentLane(){
		return this.currCharacterLane;
	}

    
    
}
