// Stand-in for NGUI's UIRect: the base of widgets and panels, with alpha and the four anchors.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    [Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative = 0f;
        public int absolute = 0;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }

        public void Set(float relative)
        {
            this.relative = relative;
        }

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            Set(relative, absolute);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    protected bool mStarted = false;

    public abstract float alpha { get; set; }

    /// <summary>The alpha with the alpha of the rectangles above it applied.</summary>
    public virtual float finalAlpha
    {
        get
        {
            UIRect parent = transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent.gameObject) : null;
            return parent != null ? alpha * parent.finalAlpha : alpha;
        }
    }

    public void SetAnchor(GameObject go)
    {
        SetAnchor(go != null ? go.transform : null);
    }

    public void SetAnchor(Transform t)
    {
        leftAnchor.target = t;
        rightAnchor.target = t;
        bottomAnchor.target = t;
        topAnchor.target = t;
        ResetAnchors();
        UpdateAnchors();
    }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.Set(t, 0f, left);
        rightAnchor.Set(t, 1f, right);
        bottomAnchor.Set(t, 0f, bottom);
        topAnchor.Set(t, 1f, top);
        ResetAnchors();
        UpdateAnchors();
    }

    /// <summary>
    /// The body is empty here, whereas NGUI's ResetAnchors looks up each anchor target's rect and
    /// camera for the next anchor update.
    /// </summary>
    public void ResetAnchors()
    {
    }

    public void ResetAndUpdateAnchors()
    {
        ResetAnchors();
        UpdateAnchors();
    }

    /// <summary>Moves the rectangle to its anchors (no layout without rendering: anchors are kept).</summary>
    public virtual void UpdateAnchors()
    {
    }

    protected virtual void Awake()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    protected void Start()
    {
        mStarted = true;
        OnStart();
    }

    protected virtual void OnStart()
    {
    }
}
