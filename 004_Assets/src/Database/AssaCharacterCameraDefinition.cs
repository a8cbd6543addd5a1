using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "AssaCharacterCameraDefinition" database </summary>
    [Database("AssaCharacterCameraDefinition")]
    public class AssaCharacterCameraDefinition : DBEntry
    {
        /// <summary>
        /// Adds no fields, so only DBEntry's status and name are stored.
        /// </summary>
        public AssaCharacterCameraDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
