using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "AssaTalentListDefinition" database </summary>
    [Database("AssaTalentListDefinition")]
    public class AssaTalentListDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public AssaTalentListDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
