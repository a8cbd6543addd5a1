// Stand-in for Unity's UnityEngine.Events.UnityAction: a call without arguments.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
