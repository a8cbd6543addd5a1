using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Stats.Buffs
{
    /// <summary>
    /// An entity whose stats buffs and skill effects change.
    /// </summary>
    public interface IBuffable : IEntity
    {
        Components.Buffs Buffs { get; }

        /// <summary>
        /// Tells the entity that its visibility modifier changed.
        /// </summary>
        void SignalVisibilityModifierChanged();
    }
}
