using UnityEngine;

public class healthy : MonoBehaviour {
	private static healthy instance;
	
	public static healthy Instance
	{
		get
		{
			return instance;
		}
	}
	
	void Awake()
	{
		if(instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;    
		}
		else
		{
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
