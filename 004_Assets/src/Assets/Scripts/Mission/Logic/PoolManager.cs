using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Makes the game objects of resource prefabs in pools: each made object sits under a pool object of its own,
    /// which the caller places.
    /// </summary>
    public static class PoolManager
    {
        /// <summary>
        /// An instance of the prefab at the resource path (an empty object when there is none), child of a new pool object
        /// </summary>
        public static GameObject CreatePoolGameObject(string _path)
        {
            // The pool object is made even when no prefab loads.
            GameObject pool = new GameObject("Pool " + _path);
            // Resources.Load gives null when no GameObject prefab sits at the path.
            GameObject prefab = Resources.Load<GameObject>(_path);
            GameObject instance = prefab != null ? Object.Instantiate(prefab) : new GameObject(_path);
            // The pool sits at the origin, so the instance keeps its world position.
            instance.transform.parent = pool.transform;
            // The instance is returned, not the pool; reach the pool through transform.parent.
            return instance;
        }
    }
}
