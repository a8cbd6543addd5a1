/*
 * UITable with a serialized row count that defaults to 1. After each full reposition done by the
 * base table, it raises OnAggregatedRepositionFinished.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("NGUI/LORNEREX/Interaction/Extended Table")]
public class UIExtendedTable : UITable {
    [SerializeField] private int m_rows = 1;

    /// <summary>Raised once a reposition of the whole table has finished.</summary>
    public event System.Action OnAggregatedRepositionFinished;

    protected void RepositionByRowVariableSize (List<Transform> _children) {

    }

    /// <summary>
    /// ContextMenu lets the reposition be run by hand from the inspector.
    /// </summary>
    [ContextMenu ("Execute")]
    public override void Reposition () {
        base.Reposition();

        // The event is null when nobody has subscribed, so it is checked before being raised.
        if (OnAggregatedRepositionFinished != null)
            OnAggregatedRepositionFinished();
    }
}
