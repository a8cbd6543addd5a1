using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The outline effect of the mission camera: the objects it currently outlines.
/// </summary>
public static class OutlineEffect
{
    /// <summary>
    /// A set, so adding an object twice keeps one entry, and one removal drops it.
    /// </summary>
    private static readonly HashSet<GameObject> s_outlined = new HashSet<GameObject>();

    /// <summary> Starts outlining the object. </summary>
    public static void cameraAdd(GameObject _object)
    {
        // Null is never added.
        if (_object != null)
        {
            s_outlined.Add(_object);
        }
    }

    /// <summary> Stops outlining the object. </summary>
    public static void cameraDenunciate(GameObject _object)
    {
        s_outlined.Remove(_object);
    }

    /// <summary> Drops the object's outline so that it is drawn anew. </summary>
    public static void cameraReveal(GameObject _object)
    {
        s_outlined.Remove(_object);
    }
}
