using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "NavigationPointDefinition" database </summary>
    [Database("NavigationPointDefinition")]
    public class NavigationPointDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public NavigationPointDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
