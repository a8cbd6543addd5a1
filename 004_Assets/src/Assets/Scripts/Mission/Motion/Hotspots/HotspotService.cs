/*
 * Owns one manager per kind of hotspot and routes work to them. The constructor builds them in a
 * fixed order and lists all but the spot inspection manager. Setup initializes each listed manager
 * from the loaded level, and Interact offers a tapped object to the listed managers in that same
 * order until one accepts it. The off-mesh link manager is also exposed on its own for link
 * queries. InteractableMissionObjectManager, defined alongside, only registers the tapped meshes
 * under its node and walks the player to the object.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using UnityEngine;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class HotspotService : Singleton<HotspotService>
    {
        private readonly RooftopGardenManager m_RooftopGardenManager;
        private readonly BenchManager m_BenchManager;
        private readonly HaystackManager m_HaystackManager;
        private readonly CodexManager m_CodexManager;
        private readonly InteractableMissionObjectManager m_InteractableMissionObjectManager;
        private readonly OffMeshLinkManager m_OffmeshLinkManager;
        private readonly List<IHotspotManager> m_objectManagers;
        private readonly StalkingZoneManager m_StalkingZoneManager;
        private readonly SpotInspectionManager m_spotInspectionManager;

        public HotspotService()
        {
            // List order is the order in which Setup initializes and Interact asks the managers,
            // so an earlier manager claims an object before later ones.
            m_objectManagers = new List<IHotspotManager>();

            m_RooftopGardenManager = new RooftopGardenManager();
            m_objectManagers.Add(m_RooftopGardenManager);

            m_CodexManager = new CodexManager();
            m_objectManagers.Add(m_CodexManager);

            m_BenchManager = new BenchManager();
            m_objectManagers.Add(m_BenchManager);

            m_HaystackManager = new HaystackManager();
            m_objectManagers.Add(m_HaystackManager);

            m_InteractableMissionObjectManager = new InteractableMissionObjectManager();
            m_objectManagers.Add(m_InteractableMissionObjectManager);

            m_OffmeshLinkManager = new OffMeshLinkManager();
            m_objectManagers.Add(m_OffmeshLinkManager);

            m_StalkingZoneManager = new StalkingZoneManager();
            m_objectManagers.Add(m_StalkingZoneManager);

            // Kept outside m_objectManagers, so Setup never initializes it and Interact never asks
            // it.
            m_spotInspectionManager = new SpotInspectionManager();
        }

        /// <summary> The manager of the level's off-mesh links (climbs, jumps, pass-overs). </summary>
        public OffMeshLinkManager OffMeshLinks
        {
            get { return m_OffmeshLinkManager; }
        }

        /// <summary>
        /// The assassin interacts with the hotspot of the tapped object: the manager whose hotspot it is takes it;
        /// false when it is no hotspot.
        /// </summary>
        public bool Interact(AssassinCharacter _assassin, GameObject _gameObject, NavMeshAgent _agent)
        {
            foreach (IHotspotManager manager in m_objectManagers)
            {
                if (manager.Interact(_assassin, _gameObject, _agent))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each manager creates its hotspots from its node under the loaded level's root.
        /// </summary>
        public void Setup()
        {
            // Must run after the level is loaded, since each manager looks up its node under the
            // level root.
            foreach (IHotspotManager manager in m_objectManagers)
            {
                manager.Initialize();
            }
        }
    }

    public class InteractableMissionObjectManager : HotspotManager<InteractableMissionObject>
    {
        public InteractableMissionObjectManager()
            : base("InteractableObjects")
        {
        }

        /// <summary>
        /// Walks the player to the object.
        /// </summary>
        protected override bool Interact(AssassinCharacter _assassin, InteractableMissionObject _entity, NavMeshAgent _agent)
        {
            return MoveTo(_entity, _agent);
        }

        /// <summary>
        /// No entities are created here; only the tapped meshes under the "InteractableObjects"
        /// node are registered.
        /// </summary>
        protected override void CreateObject(GameObject _go)
        {
            var htmList = _go.GetComponentsInChildren<TappedMesh>();
            foreach (var htm in htmList)
            {
                ProcessHtm(htm);
            }
        }
    }

}
