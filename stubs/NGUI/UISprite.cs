// Stand-in for NGUI's UISprite: keeps the sprite name, atlas and fill; nothing is drawn. This game's
// modified NGUI added visible and SetAlpha.
using UnityEngine;

public class UISprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced,
    }

    [HideInInspector] [SerializeField] private UIAtlas mAtlas;
    [HideInInspector] [SerializeField] private string mSpriteName;
    [HideInInspector] [SerializeField] private Type mType = Type.Simple;
    [HideInInspector] [SerializeField] private float mFillAmount = 1f;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set { mAtlas = value; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set
        {
            if (mSpriteName != value)
            {
                mSpriteName = value;
                MarkAsChanged();
            }
        }
    }

    public Type type
    {
        get { return mType; }
        set { mType = value; }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }

    /// <summary>Whether the sprite is drawn (this game's NGUI): the widget is enabled or not.</summary>
    public bool visible
    {
        get { return enabled; }
        set { enabled = value; }
    }

    /// <summary>Shows the sprite fully or hides it by its alpha (this game's NGUI).</summary>
    public void SetAlpha(bool opaque)
    {
        alpha = opaque ? 1f : 0f;
    }
}
