using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "ExploreCameraDefinition" database </summary>
    [Database("ExploreCameraDefinition")]
    public class ExploreCameraDef : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public ExploreCameraDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
