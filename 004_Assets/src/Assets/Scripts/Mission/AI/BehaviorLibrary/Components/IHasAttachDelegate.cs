/*
 * Exposes a single parameterless Attach call.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public interface IHasAttachDelegate
    {
        void Attach();
    }
}
