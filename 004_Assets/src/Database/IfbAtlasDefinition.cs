using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "IfbAtlasDefinition" database </summary>
    [Database("IfbAtlasDefinition")]
    public class IfbAtlasDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public IfbAtlasDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
