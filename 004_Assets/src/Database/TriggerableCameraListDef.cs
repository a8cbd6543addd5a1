using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "TriggerableCameraListDefinition" database </summary>
    [Database("TriggerableCameraListDefinition")]
    public class TriggerableCameraListDef : DBEntry
    {
        /// <summary>
        /// Hands the bundle info to the DBEntry base; this entry adds no fields.
        /// </summary>
        public TriggerableCameraListDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
