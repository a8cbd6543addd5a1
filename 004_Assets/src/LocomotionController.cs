/// <summary>
/// Saves an actor's state and restores it later (e.g. the ground locomotion left for a chase).
/// </summary>
public class LocomotionController
{
    private readonly ActorController m_actorController;

    /// <summary>
    /// Null while nothing is saved.
    /// </summary>
    private ActorState m_savedState;

    public LocomotionController(ActorController _actorController)
    {
        m_actorController = _actorController;
    }

    public void SaveController()
    {
        // A second save overwrites the first.
        m_savedState = m_actorController.CurrentState;
    }

    /// <summary>
    /// Forgets the saved state; the actor goes back to it if <paramref name="_enterState"/>.
    /// </summary>
    public void RestoreController(bool _enterState)
    {
        // Restoring with nothing saved enters no state.
        if (_enterState && m_savedState != null)
        {
            m_actorController.EnterNextState(m_savedState);
        }
        // Cleared whether or not the state was entered, so a second restore does nothing.
        m_savedState = null;
    }
}
