using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "SegmentDefinition" database </summary>
    [Database("SegmentDefinition")]
    public class SegmentDefinition : DBEntry
    {
        /// <summary>
        /// Hands the bundle info to the DBEntry base; this entry adds no fields.
        /// </summary>
        public SegmentDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
