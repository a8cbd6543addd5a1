using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "SplashScreenDefinition" database </summary>
    [Database("SplashScreenDefinition")]
    public class SplashScreenDef : DBEntry
    {
        /// <summary>
        /// Hands the bundle info to the DBEntry base; this entry adds no fields.
        /// </summary>
        public SplashScreenDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
