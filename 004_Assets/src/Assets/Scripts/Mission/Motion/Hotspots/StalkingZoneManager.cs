/*
 * Builds the level's stalking zones from the "StalkingZones" node and walks the player to a zone
 * when asked. It first registers only the tapped meshes whose object name contains
 * "TriggerData_Stalking", remembering the last one. Each StalkingZone created afterwards gets that
 * mesh's start and end transforms as its two stalker guns. Stalking zone triggers become entities
 * too, but the manager does not keep them.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class StalkingZoneManager : HotspotManager<StalkingZone>
    {
        public StalkingZoneManager()
            : base("StalkingZones")
        {
        }

        /// <summary>
        /// Walks the player to the hotspot.
        /// </summary>
        protected override bool Interact(AssassinCharacter _assassin, StalkingZone _entity, NavMeshAgent _agent)
        {
            return MoveTo(_entity, _agent);
        }

        protected override void CreateObject(GameObject _go)
        {
            var htmList = _go.GetComponentsInChildren<TappedMesh>();
            // Stays null when no tapped mesh matches, and the zones then keep whatever gun
            // transforms they already had.
            TappedMesh stalkingHtm = null;
            foreach (var htm in htmList)
            {
                // With several matching meshes the later one wins, so every zone shares the last
                // match's transforms.
                if (htm != null && htm.gameObject != null)
                    if (htm.gameObject.name.Contains("TriggerData_Stalking"))
                    {
                        ProcessHtm(htm);
                        stalkingHtm = htm;
                    }
            }

            var zoneListE = _go.GetComponentsInChildren<StalkingZoneComponent>();

            // Capacity counts zone components only; the triggers created below never enter
            // m_Objects.
            m_Objects.Capacity = zoneListE.Length;

            foreach (var zoneComponent in zoneListE)
            {
                IEntity entity;
                bool result = MissionLogic.Instance.EntityRoot.CreateGameObject(zoneComponent, out entity, false);
                if (result)
                {
                    StalkingZone szone = entity as StalkingZone;
                    if (szone != null)
                    {
                        if (stalkingHtm != null)
                        {
                            szone.FirstStalkerGun = stalkingHtm.Data.mStart;
                            szone.SecondStalkerGun = stalkingHtm.Data.mEnd;
                        }
                        m_Objects.Add(szone);
                    }
                }
            }

            var zoneListT = _go.GetComponentsInChildren<StalkingZoneTriggerComponent>();

            foreach (var zoneComponent in zoneListT)
            {
                IEntity entity;
                MissionLogic.Instance.EntityRoot.CreateGameObject(zoneComponent, out entity, false);
            }
        }
    }
}
