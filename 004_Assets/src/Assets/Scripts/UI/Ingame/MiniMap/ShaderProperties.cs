namespace Assets.Scripts.UI.Ingame.MiniMap
{
    /// <summary>
    /// The names of the shader properties the minimap's materials are driven by.
    /// </summary>
    public static class ShaderProperties
    {
        public static class MaterialVarriableNames
        {
            /// <summary>
            /// These must match the property names declared in the minimap's shaders.
            /// </summary>
            public const string Rotation = "_Rotation";
            public const string MapUV = "_MapUV";
        }
    }
}
