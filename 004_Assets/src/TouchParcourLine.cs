using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws the parcour feedback lines on touch devices; each line belongs to the object of its feedback.
/// </summary>
public class TouchParcourLine : MonoBehaviour
{
    /// <summary> The line drawer of the mission, while there is one. </summary>
    public static TouchParcourLine Instance { private set; get; }

    private readonly Dictionary<GameObject, Vector3[]> m_lines = new Dictionary<GameObject, Vector3[]>();

    private void Awake()
    {
        // The newest drawer to wake becomes Instance and replaces any earlier one.
        Instance = this;
    }

    private void OnDestroy()
    {
        // Instance is cleared only if it still points here, so destroying an older drawer keeps
        // the newer one.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Stops drawing the line of the given object.
    /// </summary>
    public void RemoveLine(GameObject _owner)
    {
        m_lines.Remove(_owner);
    }
}
