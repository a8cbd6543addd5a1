/*
 * Joins the updateable, turn-updateable and component interfaces; it declares no members of its
 * own.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IStateMachines : IUpdateable, ITurnUpdateable, IComponent, IUpdateableComponent, ITurnUpdateableComponent
    {
    }
}
