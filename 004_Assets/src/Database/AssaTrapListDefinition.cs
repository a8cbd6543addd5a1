using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "AssaTrapListDefinition" database </summary>
    [Database("AssaTrapListDefinition")]
    public class AssaTrapListDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public AssaTrapListDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
