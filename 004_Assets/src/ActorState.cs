/// <summary>
/// A state of an actor (ground locomotion, hiding, waiting for the AI...), known by its uid.
/// </summary>
public class ActorState
{
    private static int s_nextUid;

    public ActorState()
    {
        // Pre-incrementing makes the first uid 1, so 0 never names a state.
        Uid = ++s_nextUid;
    }

    public int Uid { get; private set; }
}
