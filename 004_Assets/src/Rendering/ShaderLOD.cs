namespace Rendering
{
    /// <summary>The shader level of detail a device renders with (Unity's Shader.maximumLOD values).</summary>
    public enum ShaderLOD
    {
    }
}
