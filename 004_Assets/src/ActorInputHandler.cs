/// <summary>
/// Whether the actor takes the player's inputs.
/// </summary>
public class ActorInputHandler
{
    /// <summary>
    /// Starts false. Once Enter is called, it never goes back to false.
    /// </summary>
    public bool IsEntered { get; private set; }

    /// <summary> The actor takes the inputs again (e.g. out of a hiding place). </summary>
    public void Enter()
    {
        IsEntered = true;
    }
}
