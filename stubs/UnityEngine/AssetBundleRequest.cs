// Stand-in for Unity's UnityEngine.AssetBundleRequest (done at once).
namespace UnityEngine
{
    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset, Object[] allAssets)
        {
            this.asset = asset;
            this.allAssets = allAssets ?? (asset != null ? new[] { asset } : new Object[0]);
        }

        public Object asset { get; private set; }
        public Object[] allAssets { get; private set; }
    }
}
