/*
 * Base for a HUD skill button. Init sets the skill type, which resets the status to None, and the
 * enabled flag. Select and Deselect flip the selected flag and call the OnSelected hook.
 * SetSkillState stores cooldown turns and status and redraws the layout. UpdateButtonState shows
 * the abort icon while the selected skill has unused activation data, and runs OnUpdateSkill only
 * in the two cooldown states. TriggerSkillButton asks OnTriggerSkill and, in the tutorial, clears
 * the arrow focus when the skill fired. Subclasses override the virtual hooks.
 */
using Assets.Scripts.Misc;
using Assets.Scripts.Mission;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.ScreenManager.Screens.Missions;
using Assets.Scripts.UI.Utils;
using UnityEngine;


namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    public partial class UISkillButtonBaseBehaviour : MonoBehaviour
    {
        public enum ESkillStatus
        {
            None,
            Activated,
            CoolDown,
            ActivatedCooldown,
            Removed
        };

        /// <summary>
        /// Returns whether the skill was actually triggered.
        /// </summary>
        public delegate bool TriggerSkill(UISkillButtonBaseBehaviour _selectedSkill);

        public UISprite              CooldownIndicator;
        public UISprite              CooldownDecal;
        public UISprite              CanBeAbortedIcon;

        public TriggerSkill          OnTriggerSkill;

        protected Enum<SkillTypes>   m_skillType;
        protected ESkillStatus       m_currentSkillStatus;

        protected int                m_cooldownGameTurnDuration;
        protected int                m_cooldownStartGameTurn;

        private bool                 m_isSelected;
        private bool                 m_isSkillEnabled;

        public virtual Enum<SkillTypes>     SkillType
        {
            // A new skill type always starts at status None, with no cooldown shown.
            protected set { m_skillType = value; m_currentSkillStatus = ESkillStatus.None; }
            get { return m_skillType; }
        }

        public bool                 IsSelected
        {
            get { return m_isSelected; }
            private set { m_isSelected = value; }
        }

        public bool                 IsSkillEnabled
        {
            get { return m_isSkillEnabled; }
            set
            {
                m_isSkillEnabled = value;
            }
        }

        public void Init(Enum<SkillTypes> _skillType, bool _isEnabled)
        {
            SkillType = _skillType;
            IsSkillEnabled = _isEnabled;
        }

        public virtual void Select()
        {
            // Selecting un-greys the icons first; Deselect leaves the tint until the next layout
            // update greys them again.
            SetTintColorOfIconsToGrey(false);

            IsSelected = true;

            OnSelected();
        }

        public virtual void Deselect()
        {
            IsSelected = false;

            OnSelected();
        }

        public virtual void OnPressed()
        {
        }

        public virtual void OnReleased()
        {
        }

        public virtual void OnDrag()
        {
        }

        public void TriggerSkillButton()
        {
            bool skillTriggered = false;

            // With no handler attached, the trigger counts as failed.
            if (OnTriggerSkill != null)
                skillTriggered = OnTriggerSkill(this);

            if (BehaviourSingleton<GameLogic>.Instance.InTutorial)
            {
                // The tutorial arrow is cleared only when the trigger succeeded.
                if(skillTriggered)
                    GUITutorial.Get().DisableArrowCurrentFocus();
            }
        }

        public virtual void SetSkillState(ESkillStatus _status, int _gameTurnDuration, int _startGameTurn)
        {
            // Duration and start turn are stored for subclasses before the layout is redrawn from
            // the new status.
            m_cooldownGameTurnDuration = _gameTurnDuration;
            m_cooldownStartGameTurn = _startGameTurn;

            m_currentSkillStatus = _status;
            UpdateSkillLayout();
        }


        // Update the skillbutton to match skills new sate. Note:This one overrides the animator. That bypasses UVAnim and UVScroll
        public void UpdateButtonState(int _gameTurn, float _gameTurnProgress, bool _canBeAborted)
        {
            // Reads the skill in the current-selected slot of the running mission.
            var skillActivated = GameLogic.Instance.Mission.CurrentSkill.GetSkillSlotObject(SkillTypes.CURRENT_SELECTED_SKILL).SkillComponent;
            
            if (skillActivated != null)
            {
                SkillDefinition def = (SkillDefinition)skillActivated.GetSkillDefinition();
                if (def != null && !skillActivated.AllActivationDataConsumed)
                {
                    // This method only turns the abort icon on; its alpha follows _canBeAborted
                    // while the skill's activation data are not all consumed.
                    CanBeAbortedIcon.SetAlpha(_canBeAborted);
                    CanBeAbortedIcon.gameObject.SetActive(true);
                }
            }

            switch (m_currentSkillStatus)
            {
                // Only the two cooldown states refresh the skill each update; all other states do
                // nothing here.
                case ESkillStatus.CoolDown:
                case ESkillStatus.ActivatedCooldown:
                    OnUpdateSkill();
                    break;
                case ESkillStatus.Removed:
                case ESkillStatus.None:
                case ESkillStatus.Activated:
                default:
                    break;
            }
        }


        protected virtual void OnSelected()
        {
        }

        protected virtual void OnUpdateSkill() { }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnCoolDownCompleted()
        {
        }

        protected virtual void UpdateSkillLayout()
        {
            switch (m_currentSkillStatus)
            {
                case ESkillStatus.None:
                    {
                        // None: the indicator shows, and the icons are grey unless the button is
                        // selected.
                        CooldownIndicator.visible = true;

                        SetTintColorOfIconsToGrey(!IsSelected);

                        break;
                    }

                case ESkillStatus.Activated:
                    {
                        // Activated: the indicator is hidden and the tint is left as it was.
                        CooldownIndicator.visible = false;
                        break;
                    }

                case ESkillStatus.CoolDown:
                    {
                        // CoolDown: grey icons with the indicator visible.
                        SetTintColorOfIconsToGrey(true);
                        CooldownIndicator.visible = true;
                        break;
                    }

                case ESkillStatus.ActivatedCooldown:
                    {
                        // ActivatedCooldown: grey icons with the indicator hidden.
                        SetTintColorOfIconsToGrey(true);
                        CooldownIndicator.visible = false;
                        break;
                    }

                case ESkillStatus.Removed:
                    {
                        // Removed changes nothing in the base layout.
                        break;
                    }
            }
        }
    }
}
