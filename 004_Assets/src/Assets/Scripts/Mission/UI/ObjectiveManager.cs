using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The objective widgets of the mission's UI (the tracker, a challenge's timer) are under its object.
    /// </summary>
    public class ObjectiveManager : BehaviourSingleton<ObjectiveManager>
    {
    }
}
