using UnityEngine;

public class Singleton : MonoBehaviour {
	
	private static Singleton instance; 
	
	public static Singleton Instance {
		get{
			return instance;
		}
	}
	void Awake() 
	{ 
		// Check if this type of object already exists. 
		if(instance != null && instance != this) 
		{ 
			// Destory this gameobject 
			Destroy(gameObject); 
			return; 
		}
		// Set the singleton reference to this instance of 
		// the singleton type so that it can be referenced 
		// globally by other objects knowing only the type of the singleton 
		instance = this; 
		// This object will not be destroyed when a new scene is loaded 
		DontDestroyOnLoad(gameObject); 
	}

	// Use this for initialization
	void Start () {
	}
	
	void Update () {

	}
}
