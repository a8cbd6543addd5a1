/*
 * Gives access to an object's AnimationController through one read-only property.
 */
namespace Assets.Scripts.Animation
{
    public interface IAnimation
    {
        AnimationController AnimationController { get; }
    }
}
