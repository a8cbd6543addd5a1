/*
 * Joins the updateable, turn-updateable and component interfaces; it declares no members of its
 * own.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ITurnUpdateableComponent : IUpdateable, ITurnUpdateable, IComponent, IUpdateableComponent
    {
    }
}
