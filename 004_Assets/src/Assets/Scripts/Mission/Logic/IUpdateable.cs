/*
 * Base of the frame, turn and component updateables; it exposes only IsActive.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface IUpdateable
    {
        bool IsActive { get; }
    }
}
