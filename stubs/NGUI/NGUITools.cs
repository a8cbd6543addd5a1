// Stand-in for NGUI's NGUITools: children, activation and lookups on the UnityEngine stand-in's
// object model. This game's modified NGUI gave SetDirty a clearing mode.
using UnityEngine;

public static class NGUITools
{
    /// <summary>A copy of the prefab as a child of the parent, on its layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        Attach(parent, go);
        return go;
    }

    private static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null)
        {
            return;
        }
        Transform t = go.transform;
        t.SetParent(parent.transform, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    public static void SetActive(GameObject go, bool state)
    {
        SetActive(go, state, true);
    }

    /// <summary>Activates or deactivates the object; activating it in compatibility mode also
    /// activates its children when none of them is active (the Unity 3.5 way NGUI kept).</summary>
    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go == null)
        {
            return;
        }
        if (state)
        {
            Activate(go.transform, compatibilityMode);
        }
        else
        {
            go.SetActive(false);
        }
    }

    private static void Activate(Transform t, bool compatibilityMode)
    {
        t.gameObject.SetActive(true);
        if (!compatibilityMode)
        {
            return;
        }
        for (int i = 0; i < t.childCount; ++i)
        {
            if (t.GetChild(i).gameObject.activeSelf)
            {
                return;
            }
        }
        for (int i = 0; i < t.childCount; ++i)
        {
            Activate(t.GetChild(i), true);
        }
    }

    public static bool GetActive(GameObject go)
    {
        return go != null && go.activeInHierarchy;
    }

    public static bool GetActive(Behaviour mb)
    {
        return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
    }

    /// <summary>The component of type T on the object or the nearest of its parents.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go != null ? FindInParents<T>(go.transform) : null;
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
        }
        return null;
    }

    /// <summary>An enabled component of type T on an active object of the scene.</summary>
    public static T FindActive<T>() where T : Component
    {
        foreach (T comp in Object.FindObjectsOfType<T>())
        {
            if (!(comp is Behaviour b) || GetActive(b))
            {
                return comp;
            }
        }
        return null;
    }

    /// <summary>Marks an object as changed so it is drawn again (nothing is drawn here).</summary>
    public static void SetDirty(Object obj)
    {
    }

    public static void SetDirty(Object obj, UIDrawCall.Clearing clearing)
    {
    }
}
