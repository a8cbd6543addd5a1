/*
 * Guides the loadout step while the profile's first-contact step is at it. Activate refreshes the
 * start button's anchors, raises the blocker with the start button and skill wheel above it,
 * pushes the popup and watches screen changes. Any screen change, to whatever screen, completes
 * the flow. Deactivate unhooks the handler and destroys the blocker and popup, and OnDestroy
 * dispatches a removal for the popup before unregistering.
 */
using Assets.Scripts.UI.Screens;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    //6. Choose Loadout
    public partial class TutorialMissionLoadout : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideLoadout); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideLoadout);
        }

        [SerializeField] 
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private UIWidget m_startButton;

        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIWidget m_skillWheel;

        private bool m_screenChanged = false;

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void OnDestroy()
        {
            // The removal is dispatched before base.OnDestroy unregisters the flow from the
            // manager.
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Remove, m_popup));
            base.OnDestroy();
        }

        public override void Activate()
        {
            m_startButton.UpdateAnchors();
            m_blocker.IncrementDepth();
            m_blocker.SetNonBlocked(new List<UIWidget>() { m_startButton, m_skillWheel });
            // The depth-increment event is dispatched twice for this popup before the push, where
            // the other steps send it once.
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement)); 
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            ScreenController.screens.ScreenChanged += OnScreenChanged;
            
            base.Activate();
        }
       
        public override void Deactivate()
        {
            // The handler is unhooked before the objects go, so later screen changes do not reach
            // this flow.
            ScreenController.screens.ScreenChanged -= OnScreenChanged;
            DestroyObject(m_blocker.gameObject);
            DestroyObject(m_popup.gameObject);
            base.Deactivate();
        }

        private void OnScreenChanged()
        { 
            CancelTutorial();
        }
    }
}
