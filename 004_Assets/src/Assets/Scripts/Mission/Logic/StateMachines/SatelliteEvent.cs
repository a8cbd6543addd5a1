namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// An event an entity reports through its <see cref="Satellite"/>: the entity it is about. The events are
    /// reused: <see cref="SolraDor.Messenger.EventManager.Get{T}"/> gives the instance of a type and <see cref="Set"/> fills it.
    /// </summary>
    public class SatelliteEvent
    {
        public EntityId EntityId { get; private set; }

        public SatelliteEvent Set(EntityId _entityId)
        {
            EntityId = _entityId;
            return this;
        }
    }
}
