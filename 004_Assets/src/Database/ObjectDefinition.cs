using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "ObjectDefinition" database </summary>
    [Database("ObjectDefinition")]
    public class ObjectDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public ObjectDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
