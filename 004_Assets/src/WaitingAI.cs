/// <summary>
/// The actor waits while something else (an animation, the AI) drives it.
/// </summary>
public class WaitingAI : ActorState
{
    /// <summary>
    /// The one shared instance; this state holds no data of its own.
    /// </summary>
    public static readonly WaitingAI s_cState = new WaitingAI();
}
