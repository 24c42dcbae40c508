/*
 * Keeps one persistent turn object: the first Awake claims the static instance and survives scene
 * loads, while later copies destroy their GameObject.
 */
using UnityEngine;

public class turn : MonoBehaviour {
	private static turn instance;

	public static turn Instance {
		get {
			return instance;
		}
	}
	
	private void Awake() {
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		else {
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
