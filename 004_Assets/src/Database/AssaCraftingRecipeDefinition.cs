using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "AssaCraftingRecipeDefinition" database </summary>
    [Database("AssaCraftingRecipeDefinition")]
    public class AssaCraftingRecipeDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public AssaCraftingRecipeDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
