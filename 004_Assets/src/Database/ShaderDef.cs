using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "ShaderDefinition" database </summary>
    [Database("ShaderDefinition")]
    public class ShaderDef : DBEntry
    {
        /// <summary>
        /// Hands the bundle info to the DBEntry base; this entry adds no fields.
        /// </summary>
        public ShaderDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
