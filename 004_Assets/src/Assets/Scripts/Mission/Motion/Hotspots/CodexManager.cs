/*
 * Creates a Codex entity for each CodexComponent under the level's "Codices" node and registers
 * the tapped meshes found there; interacting with a codex only walks the player to it. Only
 * entities the entity root creates and that are Codex objects join the manager's list.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class CodexManager : HotspotManager<Codex>
    {
        public CodexManager()
            : base("Codices")
        {
        }

        /// <summary>
        /// Walks the player to the hotspot.
        /// </summary>
        protected override bool Interact(AssassinCharacter _assassin, Codex _entity, NavMeshAgent _agent)
        {
            return MoveTo(_entity, _agent);
        }

        protected override void CreateObject(GameObject _go)
        {
            var cComponents = _go.GetComponentsInChildren<CodexComponent>();

            // Room is reserved for one entry per component; failed or non-Codex creations leave
            // the list shorter than that.
            m_Objects.Capacity = cComponents.Length;

            foreach (var component in cComponents)
            {
                IEntity entity;
                bool result = MissionLogic.Instance.EntityRoot.CreateGameObject(component, out entity, false);
                if (result)
                {
                    Codex codex = entity as Codex;
                    if (codex != null)
                    {
                        m_Objects.Add(codex);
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
