/*
 * Handles the level's haystack hideouts. It creates a Haystack entity for each HaystackComponent
 * under the "Haystacks" node and registers the node's tapped meshes. A player who kills from a
 * haystack stays hidden in it.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class HaystackManager : HideoutManager<Haystack>
    {
        public HaystackManager()
            : base("Haystacks")
        {
        }

        /// <summary>
        /// A kill from the hideout: the player stays in the haystack afterwards.
        /// </summary>
        protected override bool OnKill(EntityId _id)
        {
            // With the flag false, OnHideoutExited keeps the current haystack unless the exit was
            // canceled; the flag is set even when the kill is refused.
            LeaveHideoutAfterKill = false;
            return HasCurrentHideout && _id.IsValid();
        }

        protected override bool IsIdlingInHideout()
        {
            return HasCurrentHideout;
        }

        protected override void CreateObject(GameObject _go)
        {
            var hsComponents = _go.GetComponentsInChildren<HaystackComponent>();

            // Capacity follows the component count, but only successfully created Haystack
            // entities are added.
            m_Objects.Capacity = hsComponents.Length;

            foreach (var component in hsComponents)
            {
                IEntity entity;
                bool result = MissionLogic.Instance.EntityRoot.CreateGameObject(component, out entity, false);
                if (result)
                {
                    Haystack haystack = entity as Haystack;
                    if (haystack != null)
                    {
                        m_Objects.Add(haystack);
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
