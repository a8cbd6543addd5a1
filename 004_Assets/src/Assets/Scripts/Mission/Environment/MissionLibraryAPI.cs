using UnityEngine;

namespace Assets.Scripts.Mission.Environment
{
    /// <summary>
    /// The mission library: the prefabs of the level's decors by number, in the decors' resources.
    /// </summary>
    public class MissionLibraryAPI
    {
        /// <summary>
        /// The decor number is appended to this path: decor 2 loads "Decors/Decor_2" from
        /// Resources.
        /// </summary>
        private const string DecorsPath = "Decors/Decor_";

        /// <summary>
        /// The prefab of the decor with this number; null when there is none
        /// </summary>
        public GameObject GetDecor(int _decor)
        {
            // Resources.Load gives null when nothing of this type is at the path.
            return Resources.Load<GameObject>(DecorsPath + _decor);
        }
    }
}
