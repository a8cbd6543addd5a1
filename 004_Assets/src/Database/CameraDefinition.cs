using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "CameraDefinition" database </summary>
    [Database("CameraDefinition")]
    public class CameraDefinition : DBEntry
    {
        public CameraDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
