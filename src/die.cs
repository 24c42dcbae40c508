using UnityEngine;

public class die : MonoBehaviour {
	private static die instance;
	
	public static die Instance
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
