// Stand-in for Unity's UnityEngine.AssetBundleCreateRequest (done at once).
namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(AssetBundle assetBundle)
        {
            this.assetBundle = assetBundle;
        }

        public AssetBundle assetBundle { get; private set; }
    }
}
