using UnityEngine;

/// <summary>
/// Helpers on a character's bone hierarchy: find a bone by name, attach an object to a bone.
/// </summary>
public static class Skeleton
{
    /// <summary>
    /// The descendant of the root (the root included) with the name; null when there is none.
    /// </summary>
    public static GameObject GetChildGameObjectOrNull(GameObject _root, string _name)
    {
        // A null root or an empty name gives null instead of throwing.
        if (_root == null || string.IsNullOrEmpty(_name))
        {
            return null;
        }
        Transform bone = FindInChildren(_root.transform, _name);
        return bone != null ? bone.gameObject : null;
    }

    /// <summary>
    /// Parents the object to the bone and puts it at the bone's origin.
    /// </summary>
    public static void AttachTo(GameObject _object, GameObject _bone)
    {
        // Setting parent keeps the world pose, so the local pose is reset afterwards to snap the
        // object onto the bone.
        _object.transform.parent = _bone.transform;
        _object.transform.localPosition = Vector3.zero;
        _object.transform.localRotation = Quaternion.identity;
    }

    private static Transform FindInChildren(Transform _transform, string _name)
    {
        // The search is depth-first, parent before children, so the first match in that order wins
        // when names repeat.
        if (_transform.name == _name)
        {
            return _transform;
        }
        for (int i = 0; i < _transform.childCount; ++i)
        {
            Transform found = FindInChildren(_transform.GetChild(i), _name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
