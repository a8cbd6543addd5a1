// Stand-in for Unity's UnityEngine.NetworkReachability: the kinds of network the device can reach.
namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }
}
