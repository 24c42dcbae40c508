/*
 * Draws the energy bar by setting the width of the "EnergyForward" child's GUITexture each frame
 * to a share of 150 pixels. That share is the shared YoyoState.YenergyBar value divided by a
 * maximum of 100.
 */
using UnityEngine;

public class EnergyBar : MonoBehaviour {

    public Texture ForwardTexture;
    public Texture BackwardTexture;
    private Transform Forward;
    private Transform Backward;
    private float MaxEnergy = 100;

    private float Energy = YoyoState.YenergyBar;
    private int mWidth = 150;
    private int mHeight = 30;

    void Start()
    {
        Forward = transform.Find("EnergyForward");
        Backward = transform.Find("EnergyBackward");

        // Start assigns the inspector textures, so both named children must exist before Update
        // reads Forward.
        Forward.guiTexture.texture = ForwardTexture;
        Backward.guiTexture.texture = BackwardTexture;
    }

    void Update()
    {
        Energy = YoyoState.YenergyBar;
        // Example: energy 42 gives 150 * 42 / 100 = 63 pixels of filled bar.
        UpdateEnergy(Energy);
    }

    //Alignment is in top-left corner
    public void UpdateEnergy(float mValue)
    {
        //Scale forward texture
        SetGUITextureWidth(Forward.guiTexture, (int)(mWidth * (mValue / MaxEnergy)));
    }

    private void SetGUITextureWidth(GUITexture mTexture, int mValue)
    {
        // The inset's position and height stay put, so only the right edge of the bar moves.
        mTexture.pixelInset = new Rect(mTexture.pixelInset.x, mTexture.pixelInset.y, mValue, mTexture.pixelInset.height);
    }
}
