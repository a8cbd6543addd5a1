// Stand-in for Unity's UnityEngine.MaterialPropertyBlock.
namespace UnityEngine
{
    /// <summary>
    /// The setters and Clear store nothing here, unlike Unity's block.
    /// </summary>
    public sealed class MaterialPropertyBlock
    {
        public void Clear() { }
        public void SetFloat(string name, float value) { }
        public void SetColor(string name, Color value) { }
        public void SetTexture(string name, Texture value) { }
        public void SetVector(string name, Vector4 value) { }
    }
}
