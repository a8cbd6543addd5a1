using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "AssaGameSettingDefinition" database </summary>
    [Database("AssaGameSettingDefinition")]
    public class AssaGameSettingDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public AssaGameSettingDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
