using static Assets.Scripts.Mission.Definitions.NpcData;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using SolraDor.Utils;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// Base for hotspots the assassin hides in. It tracks this manager's one current hideout by id,
    /// which is invalid when there is none.
    /// </summary>
    public abstract class HideoutManager<T> : HotspotManager<T> where T : InteractableMissionObject
    {
        private EntityId m_currentHideout;
        private bool m_leaveHideoutAfterKill;
        private bool m_isHideoutActive;

        protected HideoutManager(string _rootNodeName)
            : base(_rootNodeName)
        {
        }

        /// <summary>
        /// Walks the player to the hideout, makes it the current one and hides the assassin in it.
        /// </summary>
        protected override bool Interact(AssassinCharacter _assassin, T _entity, NavMeshAgent _agent)
        {
            // The hideout becomes current and the assassin hides only when the walk could start.
            // Otherwise the current hideout stays as it was.
            bool moving = MoveTo(_entity, _agent);
            if (moving)
            {
                Current = _entity;
                Hide(_assassin, _entity);
            }
            return moving;
        }

        /// <summary>
        /// The assassin hides in the hideout: its hide marker is in the hideout's hiding place, its actor hides and it
        /// is hidden in the hideout's entity, from which it may kill.
        /// </summary>
        private static void Hide(AssassinCharacter _assassin, T _entity)
        {
            // The hiding spot is the transform of the hideout's game object.
            _assassin.SatelliteHideMarkerTrigger.Location = new Logic.StateMachines.HidingLocation
            {
                Entity = new Logic.StateMachines.InputCover { EntityId = _entity.Id },
                HidingSpot = GetGameObject(_entity).transform
            };
            _assassin.ActorController.EnterNextState(PlayerHide.s_cState.m_aBehaviours[0]);
            _assassin.HiddenInEntityId = _entity.Id;
            _assassin.StateMachinePlayerMain.ChangeState(Logic.StateMachines.EStateType.PlayerMain_HidingInObject);
        }

        protected abstract bool OnKill(EntityId _id);

        /// <param name="stateMachine">Needed because a lot of HideoutManagers share the serialized delegate</param>
        public void OnHideoutExited(Logic.StateMachines.IStateMachine<AssassinCharacter> stateMachine, bool canceled)
        {
            // A cancelled exit, or one after a kill that leaves the hideout, forgets the current
            // hideout. In any other case the player remains in it.
            if (LeaveHideoutAfterKill || canceled)
            {
                Current = null;
            }

            // Every exit consumes the flag, so the next OnKill must set it again.
            LeaveHideoutAfterKill = false;
        }

        protected abstract bool IsIdlingInHideout();

        /// <summary> Whether the player is in one of this manager's hideouts. </summary>
        protected bool HasCurrentHideout
        {
            get { return m_currentHideout.IsValid(); }
        }

        public T Current
        {
            set
            {
                // Assigning null clears the current hideout.
                m_currentHideout = value != null ? value.Id : EntityId.InvalidId;
            }
        }

        protected bool IsHideoutActive
        {
            set
            {
                m_currentHideout = value ? m_currentHideout : EntityId.InvalidId;
            }
        }

        /// <summary>
        /// Set by OnKill, then read and reset by OnHideoutExited.
        /// </summary>
        public bool LeaveHideoutAfterKill
        {
            protected set
            {
                m_leaveHideoutAfterKill = value;
            }
            get
            {
                return m_leaveHideoutAfterKill;
            }
        }
    }
}
