// Stand-in for NGUI's UIPanel: holds the alpha its widgets are drawn with and its clip offset for
// scroll views; nothing is drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    [HideInInspector] [SerializeField] private float mAlpha = 1f;
    [HideInInspector] [SerializeField] private Vector2 mClipOffset = Vector2.zero;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }
}
