/*
 * Exposes an object's interaction locators and inherits no other carrier contract.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IInteractionLocatorsCarrier
    {
        InteractionLocators InteractionLocators { get; }
    }
}
