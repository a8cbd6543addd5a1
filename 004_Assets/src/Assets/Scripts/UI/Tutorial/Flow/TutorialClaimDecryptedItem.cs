/*
 * Guides the player through claiming a decrypted item while the profile's first-contact step is
 * the claim step. Activate raises two fullscreen blockers, lifts the up and down buttons above the
 * first one, pushes the popup and listens to the claim button of the decryption details. A click
 * on that button positions a highlight prefab at the claim button, dispatches a removal of the
 * popup and completes the flow. Completing runs Deactivate when the flow is active, which unhooks
 * the click and destroys the blockers, the popup and the highlight.
 */
using Assets.Scripts.UI.Screens.DecryptionScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialClaimDecryptedItem : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideClaimDecryptedItem); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideClaimDecryptedItem);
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

        [SerializeField]
        private UIDecryptionScreenDetails m_decryptionDetails;

        [SerializeField]
        private FullscreenBlocker m_panelBlocker;

        private UIButton m_claimButton;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Activate()
        {
            m_blocker.IncrementDepth();
            // SetNonBlocked puts the blocker one above the deepest widget under its parent and
            // these two buttons one above the blocker, so only they stay above it.
            m_blocker.SetNonBlocked(new System.Collections.Generic.List<UIWidget>() { m_btnUp, m_btnDown });
            m_panelBlocker.IncrementDepth();
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            // The handler stays on the button's onClick until Deactivate removes this same handler
            // from the same button.
            EventDelegate.Add(m_decryptionDetails.ClaimButton.GetComponent<UIButton>().onClick, OnButtonClaimedClicked);
            base.Activate();
        }

        private void OnButtonClaimedClicked()
        {
            // The null check builds the highlight only once; the CompleteFlow below deactivates
            // the flow, which destroys it again.
            if (m_claimButton == null)
            {
                m_claimButton = NGUITools.AddChild(gameObject, UnityEngine.Resources.Load<GameObject>(TutorialHelper.kDefaultButtonHighlightPrefab)).GetComponent<UIButton>();
                UIUtils.SetWidgetPosition(m_claimButton.GetComponent<UIWidget>(), m_decryptionDetails.ClaimButton);
                if (board.Instance != null) board.Instance.Dispatch(new Event(UIScreenController.EScreenManagerEvent.Remove, m_popup));
            }
            CompleteFlow();
        }

        public override void Deactivate()
        {
            EventDelegate.Remove(m_decryptionDetails.ClaimButton.GetComponent<UIButton>().onClick, OnButtonClaimedClicked);
            DestroyObject(m_panelBlocker.gameObject);
            DestroyObject(m_blocker.gameObject);
            DestroyObject(m_popup.gameObject);
            if (m_claimButton != null)
            {
                DestroyObject(m_claimButton.gameObject);
            }
            base.Deactivate();
        }

        public void Update()
        {
        }
    }
}
