using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "AssaEnemyListDefinition" database </summary>
    [Database("AssaEnemyListDefinition")]
    public class AssaEnemyListDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public AssaEnemyListDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
