namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Something the player hides in (a haystack, a cart...), revealed when the player leaves it.
    /// </summary>
    public interface ISoftCover
    {
        EntityId EntityId { get; }
    }
}
