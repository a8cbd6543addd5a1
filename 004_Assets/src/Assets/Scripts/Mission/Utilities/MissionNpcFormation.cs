using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using SharedDataLib.Mission;
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// A formation of NPCs of the mission (a patrol's members and route), with its formation data
    /// </summary>
    public class MissionNpcFormation : MissionBase<MissionNpcFormationData>
    {
        public MissionNpcFormationData Data
        {
            get { return GetData(); }
        }

        private Patrol m_patrol;

        /// <summary> The patrol that walks the formation's route (once spawned). </summary>
        public Patrol Patrol
        {
            get { return m_patrol; }
        }

        /// <summary> The patrol definition the formation is named after, if the game database has one. </summary>
        public PatrolData.IPatrolDefinition Definition { get; private set; }

        /// <summary>
        /// The formation's patrol starts on the route of its waypoints.
        /// </summary>
        public void Spawn()
        {
            Definition = PatrolData.Instance.GetDefinitionByName(name);
            m_patrol = new Patrol();
            m_patrol.Initialize(this);
        }

        private void Update()
        {
            if (m_patrol != null)
            {
                m_patrol.OnUpdate(Time.deltaTime);
            }
        }

        private void OnDestroy()
        {
            if (m_patrol != null)
            {
                PatrolManager.Unregister(m_patrol);
            }
        }
    }
}
