/*
 * Maps mission ids to mission objects in a sorted dictionary; Reset empties it.
 */
using System.Collections.Generic;
using SharedDataLib.Mission;
namespace Mission
{
    public class MissionIDMapper
    {
        private SortedDictionary<long, IMissionBase> m_mappingIdInstance;
        public MissionIDMapper()
        {
            m_mappingIdInstance = new SortedDictionary<long, IMissionBase>();
        }
        public void Register(IMissionBase _missionObject)
        {
            // A repeated id keeps the object registered first: registering A and then B, both with
            // id 5, leaves A.
            if (!m_mappingIdInstance.ContainsKey(_missionObject.IndexMissionID))
            {
                m_mappingIdInstance[_missionObject.IndexMissionID] = _missionObject;
            }
        }
        public void Reset()
        {
            m_mappingIdInstance.Clear();
        }
    }
}
