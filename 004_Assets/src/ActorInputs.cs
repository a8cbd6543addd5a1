using System.Collections.Generic;

/// <summary>
/// The player's inputs an actor has still to act on.
/// </summary>
public class ActorInputs
{
    private readonly List<PlayerAction> m_pending = new List<PlayerAction>();

    public void Process(PlayerAction _action)
    {
        // Actions are kept in arrival order, duplicates included, until Reset drops them all.
        m_pending.Add(_action);
    }

    public void Reset()
    {
        m_pending.Clear();
    }
}
