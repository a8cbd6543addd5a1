/*
 * Adds a settable parameter container to a delegate's name and index.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public interface IHasDelegateParameterized : IHasDelegate
    {
        // The parameter container.
        IParameterContainer ParameterContainer { get; set; }
    }
}
