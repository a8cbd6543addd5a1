// Stand-in for Unity's UnityEngine.LayerMask: Unity's built-in layers, and the project's own layer names
// given numbers from 8 up in the order they are first asked for.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly List<string> s_names = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", string.Empty, "Water", "UI", string.Empty, string.Empty
        };

        private int m_Mask;

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
            {
                return -1;
            }
            lock (s_names)
            {
                int index = s_names.IndexOf(layerName);
                // An unknown name gets the next free number here, up to 31. Unity returns -1 for a
                // layer the project does not define.
                if (index < 0 && s_names.Count < 32)
                {
                    s_names.Add(layerName);
                    index = s_names.Count - 1;
                }
                return index;
            }
        }

        public static string LayerToName(int layer)
        {
            lock (s_names)
            {
                return layer >= 0 && layer < s_names.Count ? s_names[layer] : string.Empty;
            }
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int layer = NameToLayer(n);
                if (layer >= 0)
                {
                    mask |= 1 << layer;
                }
            }
            return mask;
        }
    }
}
