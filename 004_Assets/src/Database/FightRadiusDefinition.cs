using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "FightRadiusDefinition" database </summary>
    [Database("FightRadiusDefinition")]
    public class FightRadiusDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public FightRadiusDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
