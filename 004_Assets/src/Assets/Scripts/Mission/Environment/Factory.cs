using UnityEngine;

namespace Assets.Scripts.Mission.Environment
{
    /// <summary>
    /// Makes the level's environment objects from their prefabs.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Places the clone at _position with _rotation, like Object.Instantiate.
        /// </summary>
        public static GameObject Instantiate(GameObject _prefab, Vector3 _position, Quaternion _rotation)
        {
            return Object.Instantiate(_prefab, _position, _rotation);
        }
    }
}
