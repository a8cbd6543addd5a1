/*
 * Runtime state of one node: a return code that can be read and set, and a Reset call.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public interface IBehaviorRuntimeData
    {
        BehaviorReturnCode ReturnCode { get; set; }

        void Reset();
    }
}
