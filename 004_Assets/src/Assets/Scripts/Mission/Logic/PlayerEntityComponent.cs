using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The mission's player entity as the HUD asks it: whether it fights, its skills' cool-downs.
    /// </summary>
    public class PlayerEntityComponent
    {
        /// <summary>
        /// The cool-downs of the player's skills.
        /// </summary>
        public class BuffManager
        {
            /// <summary>
            /// The seconds left before the skill has cooled down (0 when it is not cooling down).
            /// </summary>
            public int GetSkillCooldownRemainingDuration(Enum<SkillTypes> _type)
            {
                Skills skills = LogicMain.PlayerEntity != null ? LogicMain.PlayerEntity.Skills : null;
                ISkillComponent skill = skills != null ? skills.GetSkill(_type) : null;
                if (skill == null || !skill.InCooldown)
                {
                    return 0;
                }
                return Mathf.CeilToInt(Mathf.Max(0, skill.CoolDownEnd - LogicMain.CurrentTurn) * LogicMain.TurnDuration);
            }
        }

        private static readonly PlayerEntityComponent s_instance = new PlayerEntityComponent();

        private readonly BuffManager m_buffManager = new BuffManager();
        private readonly LogicInterface m_logicInterface = new LogicInterface();

        public static PlayerEntityComponent Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// Whether the player is chased by an enemy that targets it.
        /// </summary>
        public bool IsInCombat
        {
            get
            {
                // the interface follows the logic's player, then tells whether an enemy targets it
                m_logicInterface.DoFrameUpdate(0.0f);
                return m_logicInterface.IsPlayerBeingChased;
            }
        }

        public BuffManager CurrentBuffManager
        {
            get { return m_buffManager; }
        }
    }
}
