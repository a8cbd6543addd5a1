using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "MaterialDefinition" database </summary>
    [Database("MaterialDefinition")]
    public class MaterialDef : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public MaterialDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
