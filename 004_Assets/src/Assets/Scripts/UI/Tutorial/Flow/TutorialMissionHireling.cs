/*
 * Guides the hireling-select step while the profile's first-contact step is at it. Activate
 * dispatches a depth increment and a push for the popup and hooks CompleteFlow straight onto the
 * start button's onClick, so pressing start ends the step. No blocker is raised here, and
 * Deactivate only does the base work.
 */
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Missions.MissionSelection;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    //5. Choose Hireling
    public partial class TutorialMissionHireling : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideHirelingSelect); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideHirelingSelect);
        }

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private FullscreenBlocker m_hirelingListBlocker;

        [SerializeField]
        private UIWidget m_startButton;

        [SerializeField]
        private UIStaticPopup m_popup;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Activate()
        {        
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            // m_startButton must carry a UIButton; without one, reading onClick here throws.
            EventDelegate.Add(m_startButton.GetComponent<UIButton>().onClick, CompleteFlow);
            base.Activate();
        }

        
        public override void Deactivate()
        {
            base.Deactivate();
        }
    }
}
