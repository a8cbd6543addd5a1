using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "MissionDefinition" database </summary>
    [Database("MissionDefinition")]
    public class MissionDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public MissionDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
