/*
 * Root carrier. IEntity extends it, so every entity exposes its Definition.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IDefinitionCarrier
    {
        Definition Definition { get; }
    }
}
