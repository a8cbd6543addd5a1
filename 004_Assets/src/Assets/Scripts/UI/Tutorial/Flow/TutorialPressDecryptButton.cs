/*
 * Guides the press-decrypt step on the decryption screen while the profile's first-contact step is
 * at it. Activate raises the blocker with the up, decrypt and down buttons above it, pushes the
 * popup and hooks the item-decrypted event of the decryption details. The first decrypted item
 * completes the flow, and Deactivate unhooks the event before destroying the blocker and popup.
 */
using Assets.Scripts.UI.Screens.DecryptionScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialPressDecryptButton : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuidePressDecryptButton); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuidePressDecryptButton);
        }

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIWidget m_information;

        [SerializeField]
        private UIWidget m_decryptButton;

        [SerializeField]
        private UIWidget m_btnUp;

        [SerializeField]
        private UIWidget m_btnDown;

        [SerializeField]
        private UIDecryptionScreenDetails m_decryptionDetails;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Activate()
        {
            m_blocker.IncrementDepth();
            // All three widgets end up one above the blocker, and the blocker sits one above the
            // deepest widget under its parent.
            m_blocker.SetNonBlocked(new System.Collections.Generic.List<UIWidget>() { m_btnUp, m_decryptButton, m_btnDown });
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            eventProvider.Instance.Add<UIDecryptionScreenDetails, UIDecryptionScreenDetails.UIDetailsDisplayItemDecryptedHandler>(OnItemDecrypted);     
            base.Activate();
        }
     
        /// <summary>
        /// The item itself is not looked at; any decryption ends the step.
        /// </summary>
        private void OnItemDecrypted(Item item)
        {
            CancelTutorial();
        }

        public override void Deactivate()
        {
            // Removed with the same type pair used in Activate.
            eventProvider.Instance.Remove<UIDecryptionScreenDetails, UIDecryptionScreenDetails.UIDetailsDisplayItemDecryptedHandler>(OnItemDecrypted);
            DestroyObject(m_blocker.gameObject);
            DestroyObject(m_popup.gameObject);
            base.Deactivate();
        }
    }
}
