/*
 * Points the player to the inventory button while the profile's first-contact step is the
 * inventory step. Activate raises the blocker with only that button above it, pushes the popup and
 * watches screen changes. Reaching the assassin inventory screen completes the flow, and its
 * Deactivate destroys the blocker and popup objects.
 */
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialInventory : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideInventory); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideInventory);
        }

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIWidget m_inventoryButton;

        [SerializeField]
        private UIWidget m_skillWheel;

        [SerializeField]
        private UIWidget m_pageIndicator;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Activate()
        {
            m_blocker.IncrementDepth();
            // SetNonBlocked places the blocker above the deepest widget under its parent and the
            // inventory button one higher; for example, a deepest depth of 20 gives the blocker 21
            // and the button 22.
            m_blocker.SetNonBlocked(new System.Collections.Generic.List<UIWidget>() { m_inventoryButton });                 
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            ScreenController.screens.ScreenChanged += OnScreenChanged;

            base.Activate();
        }
     
        public override void Deactivate()
        {
            DestroyObject(m_blocker.gameObject);
            DestroyObject(m_popup.gameObject);

            base.Deactivate();
        }

        private void OnScreenChanged()
        {            
            // Any other screen leaves the step showing.
            if (ScreenController.screens.CurrentScreen == UIScreen.EUIScreenId.AssassinInventoryScreen)
                CancelTutorial();
        }
    }
}
