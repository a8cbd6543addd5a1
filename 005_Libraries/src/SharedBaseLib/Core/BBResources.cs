using System;
using System.Collections.Generic;
using UnityEngine;

namespace SharedBaseLib.Core
{
    /// <summary>
    /// The game's access to Unity's Resources: keeps what it loaded by path so that it can be unloaded by path.
    /// </summary>
    public static class BBResources
    {
        private static readonly Dictionary<String, UnityEngine.Object> s_loaded = new Dictionary<String, UnityEngine.Object>();

        /// <summary>The resource at the path, or null when there is none.</summary>
        public static UnityEngine.Object Load(String _path)
        {
            UnityEngine.Object resource;
            // A cached object Unity has destroyed compares equal to null, so it is loaded again.
            if (!s_loaded.TryGetValue(_path, out resource) || resource == null)
            {
                resource = Resources.Load(_path);
                // A failed load is not cached, so every call for that path tries again.
                if (resource != null)
                {
                    s_loaded[_path] = resource;
                }
            }
            return resource;
        }

        /// <summary>Frees the resource loaded from the path.</summary>
        public static void Unload(String _path)
        {
            UnityEngine.Object resource;
            if (s_loaded.TryGetValue(_path, out resource))
            {
                // Dropped from the cache before unloading, so a later Load fetches it afresh; a
                // path never loaded here does nothing.
                s_loaded.Remove(_path);
                Resources.UnloadAsset(resource);
            }
        }
    }
}
