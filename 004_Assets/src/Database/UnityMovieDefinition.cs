using AssetBundleData;

namespace Database
{
    /// <summary> The entries of the "UnityMovieDefinition" database </summary>
    [Database("UnityMovieDefinition")]
    public class UnityMovieDefinition : DBEntry
    {
        /// <summary>
        /// Hands the bundle info to the DBEntry base; this entry adds no fields.
        /// </summary>
        public UnityMovieDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo)
        {
        }
    }
}
