using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "TriggerableCameraDefinition" database </summary>
    [Database("TriggerableCameraDefinition")]
    public class TriggerableCameraDefinition : DBEntry
    {
        /// <summary>
        /// Hands the bundle info to the DBEntry base; this entry adds no fields.
        /// </summary>
        public TriggerableCameraDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
