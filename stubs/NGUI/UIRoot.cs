// Stand-in for NGUI's UIRoot: marks the top of a UI hierarchy (the screens look their behaviours up
// under it).
using UnityEngine;

/// <summary>
/// No scaling here; NGUI's UIRoot fits the UI to the screen.
/// </summary>
public class UIRoot : MonoBehaviour
{
}
