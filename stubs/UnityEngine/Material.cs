// Stand-in for Unity's UnityEngine.Material: keeps its shader, properties and keywords.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
        private Dictionary<string, object> m_properties = new Dictionary<string, object>();
        private HashSet<string> m_keywords = new HashSet<string>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            CopyPropertiesFromMaterial(source);
        }

        public Material(string contents)
        {
            // The whole string becomes the shader's name. Unity's constructor compiles it as
            // shader source.
            shader = new Shader { name = contents };
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public int passCount { get { return 1; } }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        public string[] shaderKeywords
        {
            get { return m_keywords.ToArray(); }
            set { m_keywords = new HashSet<string>(value ?? new string[0]); }
        }

        private T Get<T>(string name, T fallback)
        {
            return m_properties.TryGetValue(name, out object v) && v is T t ? t : fallback;
        }

        private static string NameOf(int id)
        {
            return Shader.NameOf(id);
        }

        /// <summary>
        /// Here _Color, _MainTex and any property once set count as present. Unity checks the
        /// properties the shader declares.
        /// </summary>
        public bool HasProperty(string name) { return m_properties.ContainsKey(name) || name == "_Color" || name == "_MainTex"; }
        public bool HasProperty(int id) { return HasProperty(NameOf(id)); }
        public void SetColor(string name, Color value) { m_properties[name] = value; }
        public void SetColor(int id, Color value) { SetColor(NameOf(id), value); }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public Color GetColor(int id) { return GetColor(NameOf(id)); }
        public void SetFloat(string name, float value) { m_properties[name] = value; }
        public void SetFloat(int id, float value) { SetFloat(NameOf(id), value); }
        public float GetFloat(string name) { return Get(name, 0f); }
        public float GetFloat(int id) { return GetFloat(NameOf(id)); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetInt(int id, int value) { SetFloat(id, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int id) { return (int)GetFloat(id); }
        public void SetVector(string name, Vector4 value) { m_properties[name] = value; }
        public void SetVector(int id, Vector4 value) { SetVector(NameOf(id), value); }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
        public Vector4 GetVector(int id) { return GetVector(NameOf(id)); }
        public void SetMatrix(string name, Matrix4x4 value) { m_properties[name] = value; }
        public Matrix4x4 GetMatrix(string name) { return Get(name, Matrix4x4.identity); }
        public void SetTexture(string name, Texture value) { m_properties[name] = value; }
        public void SetTexture(int id, Texture value) { SetTexture(NameOf(id), value); }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public Texture GetTexture(int id) { return GetTexture(NameOf(id)); }
        public void SetTextureOffset(string name, Vector2 value) { m_properties[name + "_ST_offset"] = value; }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_ST_offset", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 value) { m_properties[name + "_ST_scale"] = value; }
        public Vector2 GetTextureScale(string name) { return Get(name + "_ST_scale", Vector2.one); }
        public void EnableKeyword(string keyword) { m_keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_keywords.Contains(keyword); }
        /// <summary>
        /// The pass count is fixed at one and SetPass always succeeds. Unity reports the shader's
        /// actual passes.
        /// </summary>
        public bool SetPass(int pass) { return true; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            m_properties = new Dictionary<string, object>(mat.m_properties);
            m_keywords = new HashSet<string>(mat.m_keywords);
        }

        public void Lerp(Material start, Material end, float t)
        {
            // Only _Color is blended here. Unity also interpolates the other colors and the
            // floats.
            color = Color.Lerp(start.color, end.color, t);
        }
    }
}
