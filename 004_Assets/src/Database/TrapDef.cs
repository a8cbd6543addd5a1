using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "TrapDefinition" database </summary>
    [Database("TrapDefinition")]
    public class TrapDef : DBEntry
    {
        /// <summary>
        /// Hands the bundle info to the DBEntry base; this entry adds no fields.
        /// </summary>
        public TrapDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
