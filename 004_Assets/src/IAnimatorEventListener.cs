/// <summary>
/// Receives animator events and returns a bool for each one.
/// </summary>
public interface IAnimatorEventListener
{
    bool OnAnimatorEvent(AnimatorEvent _event);
}
