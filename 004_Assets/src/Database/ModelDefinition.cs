using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "ModelDefinition" database </summary>
    [Database("ModelDefinition")]
    public class ModelDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public ModelDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
