using Assets.Scripts.Mission.Logic;
using SharedBaseLib.Core;


namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// handles ability hideout 5 inspection spot support logic
    /// </summary>
    public class SpotInspectionManager
    {
        // index for the currently 'inspected' spot entity, <spot, inspector>
        private readonly BBDictionary<EntityId, EntityId> m_spotInspectedBy;

        public SpotInspectionManager()
        {
            m_spotInspectedBy = new BBDictionary<EntityId, EntityId>();
        }

        /// <summary>
        /// register a "spot inspector"
        /// </summary>
        public void RegisterSpotInspector(EntityId _spotId, EntityId _inspector)
        {
            // Each spot holds at most one inspector.
            Log.Assert(m_spotInspectedBy.ContainsKey(_spotId) == false, "already registered entity requested SpotInspection");
            m_spotInspectedBy.Add(_spotId, _inspector);
        }

        /// <summary>
        /// remove "spot inspector"
        /// </summary>
        public void DeregisterSpotInspector(EntityId _spotId, EntityId _inspector)
        {
            Log.Assert(m_spotInspectedBy.ContainsKey(_spotId), "spot inspector was not registered");

            // Only the registered inspector removes the entry. A call from a different inspector
            // leaves it in place.
            if (m_spotInspectedBy.ContainsKey(_spotId) && m_spotInspectedBy[_spotId] == _inspector)
            {
                m_spotInspectedBy.Remove(_spotId);
            }
        }
    }
}
