/*
 * Joins the updateable, frame-updateable and component interfaces; it declares no members of its
 * own.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IFrameUpdateableComponent : IUpdateable, IFrameUpdateable, IComponent, IUpdateableComponent
    {
    }
}
