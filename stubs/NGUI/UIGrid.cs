// Stand-in for NGUI's UIGrid: lays its children out in cells of a fixed size, maxPerLine to a line,
// after a change (repositionNow) or on Reposition; onReposition runs after.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool sorted = false;
    public bool hideInactive = true;
    public OnReposition onReposition;

    [System.NonSerialized] protected bool mReposition = false;

    public bool repositionNow
    {
        set
        {
            if (value)
            {
                mReposition = true;
                enabled = true;
            }
        }
    }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
            {
                list.Add(t);
            }
        }
        if (sorted)
        {
            // Names compare by ordinal here, whereas NGUI's grid sorts with string.Compare, which
            // is culture-aware, so mixed-case names can come out in another order.
            list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        return list;
    }

    protected virtual void Start()
    {
        Reposition();
        enabled = false;
    }

    protected virtual void Update()
    {
        if (mReposition)
        {
            Reposition();
        }
        enabled = false;
    }

    [ContextMenu("Execute")]
    public virtual void Reposition()
    {
        mReposition = false;
        int x = 0;
        int y = 0;
        foreach (Transform t in GetChildList())
        {
            Vector3 pos = t.localPosition;
            pos.x = arrangement == Arrangement.Horizontal ? cellWidth * x : cellWidth * y;
            pos.y = arrangement == Arrangement.Horizontal ? -cellHeight * y : -cellHeight * x;
            t.localPosition = pos;
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }
}
