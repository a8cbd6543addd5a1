// Stand-in for NGUI's UIWidgetContainer: the base of the behaviours that hold widgets (buttons,
// toggles, progress bars, tables, grids).
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
