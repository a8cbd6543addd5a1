using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "AssaWeaponListDefinition" database </summary>
    [Database("AssaWeaponListDefinition")]
    public class AssaWeaponListDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public AssaWeaponListDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
