/*
 * Handles the level's rooftop garden hideouts. It creates a RooftopGarden entity for each
 * RooftopHideComponent under the "RooftopGardens" node and registers the node's tapped meshes.
 * After a kill from a garden, the player stays hidden in it.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class RooftopGardenManager : HideoutManager<RooftopGarden>
    {
        public RooftopGardenManager()
            : base("RooftopGardens")
        {
        }

        /// <summary>
        /// A kill from the hideout: the player stays in the garden afterwards.
        /// </summary>
        protected override bool OnKill(EntityId _id)
        {
            // False keeps the current garden through OnHideoutExited unless the exit was canceled;
            // the flag changes even when the kill is refused.
            LeaveHideoutAfterKill = false;
            return HasCurrentHideout && _id.IsValid();
        }

        protected override bool IsIdlingInHideout()
        {
            return HasCurrentHideout;
        }

        protected override void CreateObject(GameObject _go)
        {
            var rgComponents = _go.GetComponentsInChildren<RooftopHideComponent>();

            // Capacity matches the component count, but failed creations or other entity types are
            // not added.
            m_Objects.Capacity = rgComponents.Length;

            foreach (var rgComponent in rgComponents)
            {
                IEntity entity;
                bool result = MissionLogic.Instance.EntityRoot.CreateGameObject(rgComponent, out entity, false);
                if (result)
                {
                    RooftopGarden rooftopGarden = entity as RooftopGarden;
                    if (rooftopGarden != null)
                    {
                        m_Objects.Add(rooftopGarden);
                    }
                }
            }

            var htmList = _go.GetComponentsInChildren<TappedMesh>();
            foreach (var htm in htmList)
            {
                ProcessHtm(htm);
            }
        }
    }
}
