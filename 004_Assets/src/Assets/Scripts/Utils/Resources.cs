using System;

namespace Assets.Scripts.Utils
{
    /// <summary>
    /// The game's access to resources: loads them through Unity's Resources.
    /// </summary>
    public static class Resources
    {
        public static UnityEngine.Object Load(string _path, Type _type)
        {
            return UnityEngine.Resources.Load(_path, _type);
        }
    }
}
