// Stand-in for Unity's UnityEngine.ResourceRequest (done at once).
namespace UnityEngine
{
    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset)
        {
            this.asset = asset;
        }

        public Object asset { get; private set; }
    }
}
