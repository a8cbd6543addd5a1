// Stand-in for Unity's UnityEngine.CharacterInfo: a glyph's metrics.
namespace UnityEngine
{
    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public bool flipped;

        public int advance { get; set; }
        public int glyphWidth { get; set; }
        public int glyphHeight { get; set; }
        public int bearing { get; set; }
        public int minX { get { return bearing; } }
        public int maxX { get { return bearing + glyphWidth; } }
        /// <summary>
        /// This is always 0 here, so no glyph reaches below the baseline as it can in Unity.
        /// </summary>
        public int minY { get { return 0; } }
        public int maxY { get { return glyphHeight; } }
        public Vector2 uvBottomLeft { get; set; }
        public Vector2 uvBottomRight { get; set; }
        public Vector2 uvTopLeft { get; set; }
        public Vector2 uvTopRight { get; set; }
    }
}
