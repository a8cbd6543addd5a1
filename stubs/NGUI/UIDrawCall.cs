// Stand-in for NGUI's UIDrawCall: only the Clearing mode this game's NGUITools.SetDirty takes.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public enum Clearing
    {
        None,
        ClearAll,
    }
}
