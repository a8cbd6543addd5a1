namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The logic's entities, as the services registered in <see cref="Singletons"/> look them up
    /// </summary>
    public interface IEntityManager
    {
        /// <summary>
        /// The id of the player's entity (invalid while there is none)
        /// </summary>
        EntityId PlayerEntityId { get; }

        /// <summary>
        /// The registered entity with this id as a T, or null
        /// </summary>
        T TryGetEntity<T>(EntityId _id) where T : class;
    }
}
