using static Assets.Scripts.Mission.Definitions.NpcData;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public abstract class HideoutManager<T> : HotspotManager<T> where T : InteractableObject
    {
        private EntityId m_currentHideout;
        private bool m_leaveHideoutAfterKill;
        private bool m_isHideoutActive;

        protected abstract bool OnKill(EntityId _id);

        /// <param name="stateMachine">Needed because a lot of HideoutManagers share the serialized delegate</param>
        public void OnHideoutExited(Logic.StateMachines.IStateMachine<AssassinCharacter> stateMachine, bool canceled)
        {
            if (LeaveHideoutAfterKill || canceled)
            {
                Current = null;
            }

            LeaveHideoutAfterKill = false;
        }

        protected abstract bool IsIdlingInHideout();

        public T Current
        {
            set
            {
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
