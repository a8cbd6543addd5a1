// Stand-in for NGUI's UIWidget: a rectangle with color, alpha, depth, size and pivot; nothing is drawn.
// This game's modified NGUI added Activate/DeactivateAndNotify (tutorial highlight), ParentAnchor and
// RelativeOffset.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    [HideInInspector] [SerializeField] protected Color mColor = Color.white;
    [HideInInspector] [SerializeField] protected Pivot mPivot = Pivot.Center;
    [HideInInspector] [SerializeField] protected int mWidth = 100;
    [HideInInspector] [SerializeField] protected int mHeight = 100;
    [HideInInspector] [SerializeField] protected int mDepth = 0;

    /// <summary>Set by Activate (the tutorial brings the widget forward), cleared by DeactivateAndNotify.</summary>
    [System.NonSerialized] public bool isActivated;

    public Color color
    {
        get { return mColor; }
        set
        {
            if (mColor != value)
            {
                mColor = value;
                MarkAsChanged();
            }
        }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set
        {
            Color c = mColor;
            c.a = value;
            color = c;
        }
    }

    public bool isVisible
    {
        get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; }
    }

    public Vector2 pivotOffset
    {
        get
        {
            int i = (int)mPivot;
            return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
        }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = Mathf.Max(2, value); }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = Mathf.Max(2, value); }
    }

    public Vector2 localSize
    {
        get { return new Vector2(mWidth, mHeight); }
    }

    public virtual Material material
    {
        get { return null; }
        set { }
    }

    public virtual Texture mainTexture
    {
        get { return null; }
        set { }
    }

    public virtual Shader shader
    {
        get { return null; }
        set { }
    }

    /// <summary>The widget the anchors follow (this game's NGUI).</summary>
    public GameObject ParentAnchor
    {
        get
        {
            Transform t = leftAnchor.target != null ? leftAnchor.target : transform.parent;
            return t != null ? t.gameObject : null;
        }
    }

    /// <summary>The absolute offsets of the left and bottom anchors (this game's NGUI).</summary>
    public Vector2 RelativeOffset
    {
        get { return new Vector2(leftAnchor.absolute, bottomAnchor.absolute); }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    /// <summary>Places the widget's bottom-left corner at (x, y) in its parent and sizes it.</summary>
    public void SetRect(float x, float y, float width, float height)
    {
        Vector2 po = pivotOffset;
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Floor(x + width * po.x + 0.5f);
        pos.y = Mathf.Floor(y + height * po.y + 0.5f);
        transform.localPosition = pos;
        SetDimensions(Mathf.FloorToInt(width + 0.5f), Mathf.FloorToInt(height + 0.5f));
    }

    public virtual void MarkAsChanged()
    {
    }

    public virtual void MakePixelPerfect()
    {
    }

    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
    }

    /// <summary>Highlights the widget for the tutorial (this game's NGUI).</summary>
    public void Activate()
    {
        isActivated = true;
        MarkAsChanged();
    }

    /// <summary>Ends the tutorial highlight and lets the widget's panel know (this game's NGUI).</summary>
    public void DeactivateAndNotify()
    {
        isActivated = false;
        MarkAsChanged();
    }

    /// <summary>Highlights a button widget for the tutorial (this game's NGUI).</summary>
    public void UIButtonActivate()
    {
        Activate();
    }

    public void UIButtonDeactivate()
    {
        DeactivateAndNotify();
    }
}
