/*
 * Guides the encrypted-items step of the decryption screen. Activate shows a centred, arrowless
 * popup with the selection tip, a fullscreen blocker, and the information and add-items widgets.
 * It then forces the encrypted-items toggle on before calling the base Activate. A blocker press
 * or a change of the screen's current resource completes the flow, and Deactivate hides the popup
 * and blocker, deactivates and notifies both widgets, and unsubscribes.
 */
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Screens.DecryptionScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Assets.Scripts.UI.Database;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public class TutorialAddEncryptedItems : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideAddEncryptedItems); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideAddEncryptedItems);
        }

        #region Serialized Data

        [SerializeField]
        private FullscreenBlocker m_blocker;
        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIWidget m_information;
        [SerializeField]
        private UIWidget m_addItemsButton;
        [SerializeField]
        private UIDecryptionScreenDetails m_decryptionDetails;
        [SerializeField]
        private UIToggle m_encryptedItemsToggle;

        #endregion Serialized Data

        protected override void Awake()
        {
            base.Awake();
            if (m_blocker == null)
            {
                // Searching with true includes inactive children, so a blocker that starts hidden
                // is still found.
                m_blocker = GetComponentInChildren<FullscreenBlocker>(true);
            }
        }

        public override void Activate()
        {
            m_popup.SetActive(true);
            m_popup.SetBody(GuiDatabaseManager.GetLocalization("tut_dec_scr_encrypted_items", "selectiontipbody"));
            m_popup.SetScreenPosition(GuiDatabaseManager.GetLocalization("all", "PositionCenter"));
            m_popup.SetArrowPosition(GuiDatabaseManager.GetLocalization("all", "PositionNone"));
            // Setup blocker
            m_blocker.SetActive(true);
            m_blocker.m_onFullscreenButtonPressed.Add(new EventDelegate(this.CompleteFlow));

            m_information.Activate();
            m_addItemsButton.Activate();
            // Only the toggle is forced here; unlike the add-algorithm and weapon-hack steps, no
            // up or down buttons are touched.
            UISetup.ForceButtonState(m_encryptedItemsToggle, true);
            m_decryptionDetails.CurrentResource.OnCurrentResourceChange += DecryptionDataOnOnCurrentResourceChange;
            base.Activate();
        }

        /// <summary>
        /// Any resource change ends the step, whichever resource became current.
        /// </summary>
        private void DecryptionDataOnOnCurrentResourceChange()
        {
            CompleteFlow();
        }

        public override void Deactivate()
        {
            m_popup.SetActive(false);
            m_blocker.SetActive(false);
            m_information.DeactivateAndNotify();
            m_addItemsButton.DeactivateAndNotify();
            m_decryptionDetails.CurrentResource.OnCurrentResourceChange -= DecryptionDataOnOnCurrentResourceChange;
            // The base Deactivate runs last, after the listener has been removed.
            base.Deactivate();
        }
    }
}
