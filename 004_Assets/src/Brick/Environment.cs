namespace Brick
{
    /// <summary>The environment's kinds of base asset.</summary>
    public static class Environment
    {
        public enum eBaseAssetCategory
        {
            Texture,
        }
    }
}
