/*
 * Redeclares IsActive with a setter using new, which hides IUpdateable's read-only getter.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface IUpdateableComponent : IUpdateable, IComponent
    {
        new bool IsActive { get; set; }
    }
}
