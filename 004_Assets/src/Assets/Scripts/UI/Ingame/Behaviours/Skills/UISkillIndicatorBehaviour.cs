/*
 * A small indicator for one skill direction that swaps its sprite by status: active, available, or
 * unavailable, the last used for both not-available and no-skill. Setting IndicatorStatus redraws
 * only on a change; UpdateState always redraws.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    public class UISkillIndicatorBehaviour : MonoBehaviour 
    {
        public enum EStatus
        {
            Invalid         = 0,
            SkillActive,
            SkillAvailable,
            SkillNotAvailable,
            NoSkill
        };

        public UISkillButtonBehaviour.EDirection Direction;
        public UISprite Indicator;

        private EStatus m_status;
        public EStatus IndicatorStatus
        {
            set
            {
                // Redraws only when the status actually changes.
                if (m_status != value)
                {
                    m_status = value;
                    UpdateIndicator();
                }
            }
        }

        /// <summary>
        /// Starts the indicator with no skill behind it.
        /// </summary>
        public void Init()
        {
            // Setting Invalid first makes the NoSkill assignment a change, so the sprite is drawn
            // even if the status already held NoSkill.
            m_status = EStatus.Invalid;
            IndicatorStatus = EStatus.NoSkill;
        }

        /// <summary>
        /// Shows the indicator's current status again.
        /// </summary>
        public void UpdateState()
        {
            UpdateIndicator();
        }

        private void UpdateIndicator()
        {
            // Invalid matches no case and leaves the sprite as it was.
            switch (m_status)
            {
                case EStatus.SkillActive:
                    Indicator.spriteName = "hud_btn_toggle_indicator_active";
                    break;
                case EStatus.SkillAvailable:
                    Indicator.spriteName = "hud_btn_toggle_indicator_available";
                    break;
                case EStatus.SkillNotAvailable:
                    Indicator.spriteName = "hud_btn_toggle_indicator_unavailable";
                    break;
                case EStatus.NoSkill:
                    Indicator.spriteName = "hud_btn_toggle_indicator_unavailable";
                    break;
            }
        }
    }
}
