/*
 * Points the player at the assassins button. Activate fills and positions the popup, passes it the
 * menu's current screen event, enables the fullscreen blocker and activates the assassin button. A
 * blocker press completes the flow, and Deactivate turns the button, popup and blocker off.
 * AssassinCreationTutorial creates this flow as its child and destroys it.
 */
using Assets.Scripts.UI.Screens;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using static AcierProtocol.Assassin;
using Assets.Scripts.UI.Database;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public class TutorialAssassinTab : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideAssassinsTab); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideAssassinsTab);
        }

        #region Serialized Data

        [SerializeField]
        private FullscreenBlocker m_blocker;
        [SerializeField]
        private UIStaticPopup m_popup;
        [SerializeField]
        private UIWidget m_assassinButton;

        #endregion Serialized Data

        protected override void Awake()
        {
            base.Awake();
            if (m_blocker == null)
            {
                m_blocker = GetComponentInChildren<FullscreenBlocker>(true);
            }
        }

        public override void Activate()
        {
            // Setup tutorial next button
            m_popup.SetBody(GuiDatabaseManager.GetLocalization("conversation_auto_jump_bmfairy_parser", "dialog_guide_press_asassins_file"));
            m_popup.SetActive(true);
            m_popup.SetScreenPosition(GuiDatabaseManager.GetLocalization("all", "PositionCenter"));
            m_popup.SetArrowPosition(GuiDatabaseManager.GetLocalization("all", "PositionNone"));
            // The speaker name and the popup body both come from the same localization table.
            m_popup.SetScreenName(GuiDatabaseManager.GetLocalization("conversation_auto_jump_bmfairy_parser", "$BMFairy"));
            // Passes the static MenuScreen.sm_currentScreenEvent as it reads at activation time.
            m_popup.SetInformation(MenuScreen.sm_currentScreenEvent);

            // Setup blocker
            m_blocker.SetActive(true);
            // OnScreenChanged only calls CompleteFlow, so any press on the blocker ends this step.
            m_blocker.m_onFullscreenButtonPressed.Add(new EventDelegate(this.OnScreenChanged));

            // Setup blocker on assassin button
            m_assassinButton.UIButtonActivate();
            base.Activate();
        }

        public override void Deactivate()
        {
            // Reverses Activate: the button, then the popup, then the blocker, then the base
            // Deactivate.
            m_assassinButton.UIButtonDeactivate();
            m_popup.SetActive(false);
            m_blocker.SetActive(false);
            base.Deactivate();
        }

        private void OnScreenChanged()
        {
            CompleteFlow();
        }
    }
}
