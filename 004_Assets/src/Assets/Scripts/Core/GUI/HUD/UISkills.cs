using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Ingame.Behaviours;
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
            m_skillWheelBehaviour.Destroy();
        }

        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }

        public override void OnMissionEnded()
        {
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
        }

        protected override void InitLogic()
        {
            OnSkillUpdate(new SkillEvent(SkillTypes.Self_Defense, false));
            OnSkillUpdate(new SkillEvent(SkillTypes.Bait, false));
            OnSkillUpdate(new SkillEvent(SkillTypes.Assassinate, false));
            OnSkillUpdate(new SkillEvent(SkillTypes.Disappear, false));
        }
    }
}
