/*
 * Draws the distance bar by setting the width of the "DistanceForward" child's GUITexture each
 * frame to a share of 150 pixels. That share is the shared YoyoState.Ydistance divided by 10000.
 */
using UnityEngine;

public class DistanceBar : MonoBehaviour
{
    public Texture ForwardTexture;
    public Texture BackwardTexture;
    private Transform Forward;
    private Transform Backward;
    private float MaxDistance = 10000f;

    private float Distance = YoyoState.Ydistance;
    private int mWidth = 150;
    private int mHeight = 30;

    void Start()
    {
        Forward = transform.Find("DistanceForward");
        Backward = transform.Find("DistanceBackward");

        // Both children are looked up by name in Start, so they must exist under this object
        // before any Update runs.
        Forward.guiTexture.texture = ForwardTexture;
        Backward.guiTexture.texture = BackwardTexture;
    }

    void Update()
    {
        Distance = YoyoState.Ydistance;
        // Example: a distance of 2500 gives 150 * 2500 / 10000 = 37.5, which is truncated to 37
        // pixels.
        UpdateDistance(Distance);
    }

    //Alignment is in top-left corner
    public void UpdateDistance(float mValue)
    {
        //Scale forward texture
        SetGUITextureWidth(Forward.guiTexture, (int)(mWidth * (mValue / MaxDistance)));
    }

    private void SetGUITextureWidth(GUITexture mTexture, int mValue)
    {
        // Only the width changes and x, y and height are kept, so the bar grows to the right from
        // a fixed left edge.
        mTexture.pixelInset = new Rect(mTexture.pixelInset.x, mTexture.pixelInset.y, mValue, mTexture.pixelInset.height);
    }
}
