using UnityEngine;

/// <summary>
/// Instantiates game objects from the prefabs under Resources.
/// </summary>
public static class ResourceGameObject
{
    /// <summary>
    /// A new instance of the prefab at the given resource path, or null when there is none.
    /// </summary>
    public static GameObject Instantiate(string _path)
    {
        // The path is relative to a Resources folder and has no file extension.
        GameObject prefab = Resources.Load<GameObject>(_path);
        if (prefab == null)
        {
            // Logs instead of throwing, so callers must check the result for null.
            Debug.LogError("ResourceGameObject: no prefab at " + _path);
            return null;
        }

        return Object.Instantiate(prefab);
    }
}
