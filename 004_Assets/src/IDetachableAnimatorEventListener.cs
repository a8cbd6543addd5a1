/// <summary>
/// An animator event listener that can also be detached, with Detach returning a bool.
/// </summary>
public interface IDetachableAnimatorEventListener : IAnimatorEventListener
{
    bool Detach();
}
