using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("NGUI/LORNEREX/Interaction/Extended Table")]
public class UIExtendedTable : UITable {
    [SerializeField] private int m_rows = 1;

    protected void RepositionByRowVariableSize (List<Transform> _children) {

    }

    [ContextMenu ("Execute")]
    public override void Reposition () {

    }
}
