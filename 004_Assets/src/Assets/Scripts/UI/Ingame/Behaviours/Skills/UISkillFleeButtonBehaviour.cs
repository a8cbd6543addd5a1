/*
 * The flee skill button. It runs the base layout and then adjusts the cooldown indicator: hidden
 * for None and ActivatedCooldown, and filled from StatusHelper.FleeCooldown during CoolDown and on
 * every cooldown update.
 */
using Assets.Scripts.Misc;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.ScreenManager.Screens.Missions;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    public class UISkillFleeButtonBehaviour : UISkillButtonBaseBehaviour
    {
        public override void SetSkillState(ESkillStatus _status, int _gameTurnDuration, int _startGameTurn)
        {
            if (!IsSkillEnabled)
            {
                // @Workaround - If skill is having state 'None' and is being set to Removed it blocks the skill for being interactable at any later point.
                if (_status == ESkillStatus.Removed)
                    base.IsSkillEnabled = true;
            }

            // The base then stores the state and redraws the layout through the override below.
            base.SetSkillState(_status, _gameTurnDuration, _startGameTurn);
        }

        protected override void UpdateSkillLayout()
        {
            base.UpdateSkillLayout();

            switch (m_currentSkillStatus)
            {
                case ESkillStatus.None:
                    {
                        // Overrides the base, which makes the indicator visible for None.
                        CooldownIndicator.visible = false;

                        break;
                    }

                case ESkillStatus.Activated:
                    {
                        break;
                    }

                case ESkillStatus.CoolDown:
                    {
                        CooldownIndicator.enabled = true;
                        // The fill comes from the flee cooldown, e.g. 0.25 shows a quarter of the
                        // indicator.
                        CooldownIndicator.fillAmount = StatusHelper.FleeCooldown();

                        break;
                    }

                case ESkillStatus.ActivatedCooldown:
                    {
                        CooldownIndicator.visible = false;
                        break;
                    }

                case ESkillStatus.Removed:
                    {
                        break;
                    }
            }
        }

        protected override void OnUpdateSkill()
        {
            // Called by the base update only in cooldown states, so the fill tracks the cooldown
            // as it runs.
            CooldownIndicator.fillAmount = StatusHelper.FleeCooldown();
        }
    }
}
