using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "HairpieceDefinition" database </summary>
    [Database("HairpieceDefinition")]
    public class HairpieceDef : DBEntry
    {
        /// <summary>
        /// Adds no fields of its own; its state lives in DBEntry.
        /// </summary>
        public HairpieceDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
