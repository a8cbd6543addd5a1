// Stand-in for Unity's UnityEngine.MonoBehaviour: only the base class, for the web library's UnityInvoke (the full stand-in replaces it).
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}
