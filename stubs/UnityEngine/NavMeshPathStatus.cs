// Stand-in for Unity's UnityEngine.NavMeshPathStatus.
namespace UnityEngine
{
    public enum NavMeshPathStatus
    {
        PathComplete,
        PathPartial,
        PathInvalid
    }
}
