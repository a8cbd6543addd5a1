using UnityEngine;

namespace Database {
    /// <summary>
    /// Names of game objects for logs and dumps.
    /// </summary>
    public static class GameObjectDumpExtensions {
        /// <summary>
        /// The object's path in the hierarchy ("root/child/object").
        /// </summary>
        public static string GetDumpName(this GameObject _go) {
            // Unity's overloaded null check also treats destroyed objects as null, and they print
            // as "null".
            if (_go == null) {
                return "null";
            }
            string name = _go.name;
            for (Transform parent = _go.transform.parent; parent != null; parent = parent.parent) {
                // Each ancestor is prepended, so object under child under root gives
                // "root/child/object".
                name = parent.name + "/" + name;
            }
            return name;
        }
    }
}
