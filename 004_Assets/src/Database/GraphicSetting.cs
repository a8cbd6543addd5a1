using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "GraphicSetting" database </summary>
    [Database("GraphicSetting")]
    public class GraphicSetting : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public GraphicSetting(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
