using SolraDor.Utils;
using Database;

namespace BB.Unity.SpriteTextRenderer
{
    /// <summary>
    /// The sprite font the sprite text renderer draws with; the quality settings choose it.
    /// </summary>
    public class SpriteFontAsset : Singleton<SpriteFontAsset>
    {
        private UnityResource m_fontSpriteAsset;

        public UnityResource FontSpriteAsset { set { m_fontSpriteAsset = value; } }
    }
}
