// Stand-in for Unity's UnityEngine.Events.UnityAction: a call without arguments.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}
