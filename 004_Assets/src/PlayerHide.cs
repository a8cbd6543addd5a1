/// <summary>
/// The player hides; its behaviours are the steps of hiding, the hiding itself first.
/// </summary>
public class PlayerHide : ActorState
{
    public static readonly PlayerHide s_cState = new PlayerHide();

    /// <summary>
    /// Index 0 must stay the hiding itself; further steps go after it.
    /// </summary>
    public readonly ActorState[] m_aBehaviours = { new ActorState() };
}
