// Stand-in for Unity's UnityEngine.Shader: shaders by name, property ids and global properties.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        private static readonly List<string> s_names = new List<string>();
        private static readonly Dictionary<string, object> s_globals = new Dictionary<string, object>();

        /// <summary>
        /// isSupported and renderQueue are fixed values here, whereas Unity reports them from the
        /// shader.
        /// </summary>
        public bool isSupported { get { return true; } }
        public int maximumLOD { get; set; } = -1;
        public int renderQueue { get { return 2000; } }
        public static int globalMaximumLOD { get; set; } = -1;

        public static Shader Find(string name)
        {
            // Returns a new Shader on each call, even for a name no shader has; Unity returns null
            // when the shader is not found.
            return new Shader { name = name };
        }

        public static int PropertyToID(string name)
        {
            lock (s_ids)
            {
                if (!s_ids.TryGetValue(name, out int id))
                {
                    id = s_names.Count;
                    s_names.Add(name);
                    s_ids[name] = id;
                }
                return id;
            }
        }

        internal static string NameOf(int id)
        {
            lock (s_ids)
            {
                return id >= 0 && id < s_names.Count ? s_names[id] : "#" + id;
            }
        }

        private static T Get<T>(string name)
        {
            return s_globals.TryGetValue(name, out object v) && v is T t ? t : default(T);
        }

        public static void SetGlobalTexture(string name, Texture value) { s_globals[name] = value; }
        public static void SetGlobalTexture(int id, Texture value) { SetGlobalTexture(NameOf(id), value); }
        public static Texture GetGlobalTexture(string name) { return Get<Texture>(name); }
        public static Texture GetGlobalTexture(int id) { return GetGlobalTexture(NameOf(id)); }
        public static void SetGlobalFloat(string name, float value) { s_globals[name] = value; }
        public static void SetGlobalFloat(int id, float value) { SetGlobalFloat(NameOf(id), value); }
        public static float GetGlobalFloat(string name) { return Get<float>(name); }
        public static void SetGlobalColor(string name, Color value) { s_globals[name] = value; }
        public static void SetGlobalColor(int id, Color value) { SetGlobalColor(NameOf(id), value); }
        public static Color GetGlobalColor(string name) { return Get<Color>(name); }
        public static void SetGlobalVector(string name, Vector4 value) { s_globals[name] = value; }
        public static void SetGlobalVector(int id, Vector4 value) { SetGlobalVector(NameOf(id), value); }
        public static Vector4 GetGlobalVector(string name) { return Get<Vector4>(name); }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { s_globals[name] = value; }
        public static void EnableKeyword(string keyword) { s_globals["kw:" + keyword] = true; }
        public static void DisableKeyword(string keyword) { s_globals.Remove("kw:" + keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_globals.ContainsKey("kw:" + keyword); }
        public static void WarmupAllShaders() { }
    }
}
