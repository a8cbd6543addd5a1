using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    /// <summary>
    /// A group of skill buttons (the skill wheel's); each button shows one of the group's states.
    /// </summary>
    public class SkillButtonGroupBehaviour : MonoBehaviour
    {
        /// <summary>
        /// The states a skill button shows: not usable, locked (cooling down or its condition unmet), usable in
        /// stealth, usable in combat.
        /// </summary>
        public enum EButtonStateMask
        {
            Disabled,
            Locked,
            Stealth,
            Combat
        }

        /// <summary>
        /// The state a button shows now.
        /// </summary>
        public class ButtonState
        {
            private EButtonStateMask m_activeValue = EButtonStateMask.Disabled;

            public EButtonStateMask GetActiveValue()
            {
                return m_activeValue;
            }

            public void SetActiveValue(EButtonStateMask _value)
            {
                m_activeValue = _value;
            }
        }
    }
}
