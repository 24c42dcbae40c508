/*
 * Scales the width of a forward speed bar texture each frame to YoyoState.Yspeed as a fraction of
 * a fixed maximum.
 */
using UnityEngine;

public class SpeedBar : MonoBehaviour {

	public Texture ForwardSpeedTexture;
	public Texture BackwardSpeedTexture;
	
	private Transform S_Forward;
	private Transform S_Backward;
	
	private float speed = YoyoState.Yspeed;
	/// <summary>
	/// Captured once when the component is created, as five times the speed at that moment; later
	/// speed changes do not raise it.
	/// </summary>
	private float MaxSpeed = YoyoState.Yspeed * 5;

	
	private int sWidth = 150;
	private int sHeight = 30;
	
	// Use this for initialization
	void Start () {
		S_Forward = transform.Find("SpeedForward");
		S_Backward = transform.Find("SpeedBackward");
		
		S_Forward.guiTexture.texture = ForwardSpeedTexture;
		S_Backward.guiTexture.texture = BackwardSpeedTexture;

	}
	
	// Update is called once per frame
	void Update () {
		speed = YoyoState.Yspeed;
        if (speed > MaxSpeed)
            speed = MaxSpeed;

		UpdateSpeed(speed);
	}

	public void UpdateSpeed(float speed)
	{
		// The width is 150 pixels times speed over maximum, so half the maximum gives 75.
		SetGUITextureWidth(S_Forward.guiTexture, (int)(sWidth * (speed / MaxSpeed)));
	}

	private void SetGUITextureWidth(GUITexture mTexture, int mValue)
	{
		mTexture.pixelInset = new Rect(mTexture.pixelInset.x, mTexture.pixelInset.y, mValue, mTexture.pixelInset.height);
	}
}
