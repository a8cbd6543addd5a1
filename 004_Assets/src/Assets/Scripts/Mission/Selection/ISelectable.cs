namespace Assets.Scripts.Mission.Selection
{
    /// <summary>
    /// An entity the player can select by touching it.
    /// </summary>
    public interface ISelectable
    {
        /// <summary>The selectable a touch on this one targets (itself unless it forwards the touch).</summary>
        ISelectable ClickTarget { get; }

        /// <summary>
        /// Whether a touch may select this entity; ClickTarget decides which selectable the touch
        /// reaches.
        /// </summary>
        bool CanBeSelected { get; }

        bool IsCharacterguard { get; }

        bool IsInteractive { get; }

        /// <summary>The controller of the actor the selectable belongs to.</summary>
        ActorController ActorController { get; }
    }
}
