/*
 * Four-button skill wheel. Init fetches the wheel behaviour and binds its Eagle, Bait, LastAward
 * and Disappear controls to the Self_Defense, Bait, Assassinate and Disappear skill types. A click
 * reaches TriggerSkillButton, which can call OnTriggerSkill, and that asks the logic interface to
 * trigger the skill. Every skill event is offered to all four buttons, and each ignores other
 * skills. InitLogic sends one synthetic event per skill so every button starts with a state mask.
 */
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.UI.Ingame.Behaviours.Skills;
using SolraDor.Messenger;
using Assets.Scripts.UI;
using Assets.Scripts.Mission.Environment;

namespace Assets.Scripts.Mission.HUD
{
    public class UISkills : UISkillBase
    {
        UISkillsWheelBehaviour m_skillWheelBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.SkillWheel; } }

        public override UIBaseBehaviour Details { get { return m_skillWheelBehaviour; } }

        public UISkills() { }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            // The base unload runs before the wheel behaviour is destroyed.
            m_skillWheelBehaviour.Destroy();
        }

        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }

        public override void OnMissionEnded()
        {
            // Hidden on mission end; sprites are torn down only when the procedural mission runs
            // in automation.
            SetVisible(false);
            ProceduralMissionManager instance = ProceduralMissionManager.Instance;
            if(instance != null && instance.IsAutomation)
                TearDownSprites();
        }

        public override void OnMissionOutroStarted()
        {
        }

        public override void OnUIAlignmentChanged(bool _isRightHanded)
        {
            base.OnUIAlignmentChanged(_isRightHanded);
        }

        public override void UpdateFrame(float _deltaTime)
        {
            // Layout is refreshed only while the subsystem is active.
            if(IsActive)
            {
                UpdateTransformations();
            }
        }

        #region UI Update
        protected override void OnSkillUpdate(SkillEvent _message)
        {
            OnSkillUpdateButton(_message, m_skillWheelBehaviour.controls.Eagle);

            OnSkillUpdateButton(_message, m_skillWheelBehaviour.controls.Bait);
            
            OnSkillUpdateButton(_message, m_skillWheelBehaviour.controls.LastAward);

            OnSkillUpdateButton(_message, m_skillWheelBehaviour.controls.Disappear);
        }
        #endregion

        protected override void Init()
        {        
            m_skillWheelBehaviour = new UISkillsWheelBehaviour();
            m_skillWheelBehaviour = UIScreenWidgetManager.Instance.GetBehaviour(ScreenWidgetType, m_skillWheelBehaviour);
            // each button stands for the skill InitLogic names in its place
            InitButton(m_skillWheelBehaviour.controls.Eagle, SkillTypes.Self_Defense);
            InitButton(m_skillWheelBehaviour.controls.Bait, SkillTypes.Bait);
            InitButton(m_skillWheelBehaviour.controls.LastAward, SkillTypes.Assassinate);
            InitButton(m_skillWheelBehaviour.controls.Disappear, SkillTypes.Disappear);
        }

        /// <summary>
        /// Sets the button up for its skill: a tap on it has the player use the skill through the logic.
        /// </summary>
        void InitButton(UISkillButtonBaseBehaviour _button, string _skillType)
        {
            // A missing control is skipped without error.
            if (_button == null)
            {
                return;
            }
            _button.Init(new Enum<SkillTypes>(_skillType));
            _button.OnTriggerSkill = OnTriggerSkill;
            // The click listener is added only when a Unity Button sits on the control; without
            // one, the trigger callback is set but no tap reaches it.
            UnityEngine.UI.Button button = _button.GetComponent<UnityEngine.UI.Button>();
            if (button != null)
            {
                button.onClick.AddListener(_button.TriggerSkillButton);
            }
        }

        bool OnTriggerSkill(UISkillButtonBaseBehaviour _button)
        {
            ILogicInterface logic = UiMain.Instance.LogicInterface;
            // Returns false when there is no logic interface, and otherwise whatever Trigger
            // reports.
            return logic != null && logic.Trigger(_button.SkillType);
        }

        protected override void InitLogic()
        {
            // Each synthetic event matches exactly one button, which then runs
            // UpdateSkillButtonState.
            OnSkillUpdate(new SkillEvent(SkillTypes.Self_Defense, false));
            OnSkillUpdate(new SkillEvent(SkillTypes.Bait, false));
            OnSkillUpdate(new SkillEvent(SkillTypes.Assassinate, false));
            OnSkillUpdate(new SkillEvent(SkillTypes.Disappear, false));
        }
    }
}
