// Stand-in for NGUI's UITable: lays its children out in rows of `columns` cells, each as large as its
// widget, after a change (repositionNow) or on Reposition; onReposition runs after.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Direction
    {
        Down,
        Up,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
    }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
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

    /// <summary>The children to lay out, in order.</summary>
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
        if (sorting == Sorting.Alphabetic)
        {
            // Ordinal order here, whereas NGUI sorts by name with string.Compare.
            list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        return list;
    }

    protected virtual void Start()
    {
        Reposition();
        enabled = false;
    }

    protected virtual void LateUpdate()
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
        float x = 0f;
        float y = 0f;
        float rowHeight = 0f;
        int column = 0;
        foreach (Transform t in GetChildList())
        {
            UIWidget w = t.GetComponent<UIWidget>();
            // Each cell takes only its own widget's localSize and cells simply follow one another
            // in a row here, whereas NGUI's UITable measures each child's bounds together with its
            // children and aligns the columns to their widest cell.
            Vector2 size = w != null ? w.localSize : Vector2.zero;
            Vector3 pos = t.localPosition;
            pos.x = x + padding.x;
            pos.y = direction == Direction.Down ? -(y + padding.y) : y + padding.y;
            t.localPosition = pos;
            x += size.x + padding.x * 2f;
            rowHeight = Mathf.Max(rowHeight, size.y + padding.y * 2f);
            if (columns > 0 && ++column >= columns)
            {
                column = 0;
                x = 0f;
                y += rowHeight;
                rowHeight = 0f;
            }
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }
}
