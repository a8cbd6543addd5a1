/*
 * Cancels work using the given behavior runtime data.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public interface IHasCancelDelegate
    {
        void Cancel(IBehaviorRuntimeData _runtimeData);
    }
}
