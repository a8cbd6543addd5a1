/// <summary>
/// A state in which the actor moves; it may keep the state it goes back to.
/// </summary>
public class LocomotionState : ActorState
{
    /// <summary>
    /// Null when the state has none to go back to.
    /// </summary>
    public ActorState SavedState { get; set; }

    public void ClearSavedState()
    {
        SavedState = null;
    }
}
