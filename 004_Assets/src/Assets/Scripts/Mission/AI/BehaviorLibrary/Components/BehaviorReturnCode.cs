/*
 * Outcome of a behavior tick: not yet called (0), failed, succeeded, or still running.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public enum BehaviorReturnCode
    {
        NotCalled = 0,
        Failure,
        Success,
        Running
    };
}
