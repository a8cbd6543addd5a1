using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "HitboxDefinition" database </summary>
    [Database("HitboxDefinition")]
    public class HitboxDef : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public HitboxDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
