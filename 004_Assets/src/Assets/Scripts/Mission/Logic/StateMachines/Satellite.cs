using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// What the NPCs make of an entity: whether it stands out (runs, climbs, fights in sight), and the
    /// awareness events it reports to the listeners of the <see cref="EventManager"/>.
    /// </summary>
    public class Satellite
    {
        /// <summary>
        /// Whether the entity behaves conspicuously in the eyes of the NPCs.
        /// </summary>
        public bool IsConspicuous { get; set; }

        /// <summary>
        /// Reports an event of the entity to the listeners of its type.
        /// </summary>
        public void Send(SatelliteEvent _event)
        {
            EventManager.Instance().Post(_event);
        }
    }
}
