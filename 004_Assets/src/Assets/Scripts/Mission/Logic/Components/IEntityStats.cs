using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats component of an entity: its stat value collection
    /// </summary>
    public interface IEntityStats : IInstanceStatValueCollection
    {
    }
}
