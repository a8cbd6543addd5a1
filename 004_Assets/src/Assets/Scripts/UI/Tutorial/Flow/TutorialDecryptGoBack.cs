/*
 * Waits on the decryption screen for the player to go back, while the profile's first-contact step
 * is the back-to-assassin-tab step. The up and down buttons sit above the raised blocker, the
 * popup is pushed, and screen changes are watched. Leaving the decryption screen for any other
 * screen deactivates and completes the flow.
 */
using Assets.Scripts.UI.Screens.DecryptionScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialDecryptGoBack : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideDecryptBackToAssassinTab); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideDecryptBackToAssassinTab);
        }

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIWidget m_information;

        [SerializeField]
        private UIWidget m_btnUp;

        [SerializeField]
        private UIWidget m_btnDown;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Activate()
        {
            m_blocker.IncrementDepth();
            m_blocker.SetNonBlocked(new System.Collections.Generic.List<UIWidget>() { m_btnUp, m_btnDown });
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            ScreenController.screens.ScreenChanged += OnScreenChanged;
            base.Activate();
        }

        private void OnButtonClaimedClicked()
        {
        }

        public override void Deactivate()
        {
            // The handler is unhooked first, so no later screen change reaches a flow whose
            // blocker and popup are being destroyed.
            ScreenController.screens.ScreenChanged -= OnScreenChanged;
            DestroyObject(m_blocker.gameObject);
            DestroyObject(m_popup.gameObject);
            base.Deactivate();
        }

        private void OnScreenChanged()
        {

            // Any screen but the decryption screen counts, not only the assassin tab.
            if (ScreenController.screens.CurrentScreen != UIScreen.EUIScreenId.DecryptionScreen)
            {
                // Deactivate clears IsActive, so the CompleteFlow that follows skips its own
                // Deactivate call and only runs the completion callbacks.
                Deactivate();
                CompleteFlow();
            }
        }
    }
}
