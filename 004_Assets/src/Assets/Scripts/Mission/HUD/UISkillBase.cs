/*
 * Base class for skill-button widgets. Subclasses build their buttons in Init, called on scene
 * load, and seed button states in InitLogic, called on mission load. On mission load this class
 * also registers for "N_SkillUpdate" events with every entity, and it removes that registration on
 * mission unloaded. Each event is passed to the subclass's OnSkillUpdate. OnSkillUpdateButton and
 * UpdateSkillButtonState then turn an event into a button's activity status and state mask.
 */
using System;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.Ingame.Behaviours.Skills;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.HUD
{
    public abstract class UISkillBase : UIBase
    {
        protected UISkillBase()
        { }

        protected abstract void Init();
        protected abstract void InitLogic();
        protected abstract void OnSkillUpdate(SkillEvent _message);

        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            Init();
        }
        
        public override void OnMissionLoaded()
        {
            // InitLogic runs before the registration, so the buttons have states before the first
            // real event arrives.
            InitLogic();  
            MissionManager.Instance.EntityManager.SendMsgToAll(new BuffRegistrationMessage("N_SkillUpdate", OnSkillUpdateCallback));
        }

        public override void OnMissionUnloaded()
        {
            base.OnMissionUnloaded();
            // Passing the same callback with false removes the registration made in
            // OnMissionLoaded.
            MissionManager.Instance.EntityManager.SendMsgToAll(new BuffRegistrationMessage("N_SkillUpdate", OnSkillUpdateCallback, false));
        }

        private void OnSkillUpdateCallback(SkillEvent _message)
        {
            OnSkillUpdate(_message);
        }

        protected virtual void OnSkillUpdateButton(SkillEvent _message, UISkillButtonBaseBehaviour _baseButton)
        {
            // Events for other skills are ignored, so one event can be offered to every button.
            if(_baseButton.skillType.GetCurrent() == _message.SkillType)
            {
                // the skill's activity starts (it is in use) or ends (it is idle again)
                if(_message.SubType == ESkillEventType.ActivityStart || _message.SubType == ESkillEventType.ActivityEnd)
                {
                    var logic = UiMain.Instance.LogicInterface;
                    var started = _message.SubType == ESkillEventType.ActivityStart;
                    // Without a logic interface, both the duration and the start time are sent as
                    // 0.
                    _baseButton.SetSkillState(started ? UISkillButtonBaseBehaviour.ESkillStatus.Activated : UISkillButtonBaseBehaviour.ESkillStatus.None,
                        logic != null ? logic.GetActivityDuration(_message.SkillType) : 0, logic != null ? logic.GetActivityStart(_message.SkillType) : 0);
                }
                // The mask is refreshed for any event for this skill, not only for activity start
                // or end.
                UpdateSkillButtonState(_baseButton);
            }
        }

        protected void UpdateSkillButtonState(UISkillButtonBaseBehaviour _baseButton)
        {
            var inCombat = PlayerEntityComponent.Instance.IsInCombat;

            var skill = MissionManager.Instance.GameState.Player.GetSkill(_baseButton.skillType.GetCurrent());
            var currentSkillInCooldown = skill != null && skill.InCooldown;
            
            var condition = AnimusCharacter.Current.IsSkillConditionComplete(_baseButton.skillType.GetCurrent());
            var state = _baseButton.skillButtonState.GetActiveValue();

            // Cooldown takes priority: the button is Locked and its progress timer shows the
            // remaining cooldown.
            if(currentSkillInCooldown)
            {
                state = SkillButtonGroupBehaviour.EButtonStateMask.Locked;
                _baseButton.progressBarOnScreenTimer.SetTimerText(PlayerEntityComponent.Instance.CurrentBuffManager.GetSkillCooldownRemainingDuration(_baseButton.skillType.GetCurrent()));
            }
            else
            {
                // When the condition is True, combat picks Combat over Stealth. False gives
                // Locked, and any other evaluation gives Disabled.
                if(condition == EConditionEvaluation.True)
                {
					state = inCombat ? SkillButtonGroupBehaviour.EButtonStateMask.Combat : SkillButtonGroupBehaviour.EButtonStateMask.Stealth;
                }
                else
                {
                    state = condition == EConditionEvaluation.False ? SkillButtonGroupBehaviour.EButtonStateMask.Locked : SkillButtonGroupBehaviour.EButtonStateMask.Disabled;
                }
            }

            _baseButton.skillButtonState.SetActiveValue(state);
        }
    }
}
