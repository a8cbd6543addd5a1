/*
 * Guides the player to the era tabs. On activation it points the UI's current button and touch at
 * the active era button, shows a fullscreen blocker and popup, and listens to the era selection
 * data. When the tabs are prepared it lights only the highlighted era's tab, and either a tab
 * click or a blocker press completes the flow. Deactivate clears the forced button and touch state
 * and removes both listeners.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Assets.Scripts.UI.Database;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public class EraSelector : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideEraSelect); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideEraSelect);
        }

        #region Serialized Data

        [SerializeField]
        private EraSelectionData m_eraSelectionData;
        [SerializeField]
        private EEra m_eraToHighlight;
        [SerializeField]
        private FullscreenBlocker m_blocker;
        [SerializeField]
        private UIStaticPopup m_popup;

        #endregion Serialized Data

        protected override void Awake()
        {
            base.Awake();
            if (m_eraSelectionData == null)
            {
                // If no data object is assigned, one is built from this game object, so Activate
                // has an object to subscribe to.
                m_eraSelectionData = new EraSelectionData(gameObject);
            }
        }

        /// <summary>
        /// Turns every tab off first and then switches one on. CLASSIC selects index 0 and any
        /// other era selects index 1, so the list needs at least two entries for a non-classic
        /// highlight.
        /// </summary>
        private void OnPrepareEraTabs(List<EraSelectionTab> _tabs)
        {
            foreach (EraSelectionTab tab in _tabs)
            {
                tab.Deactivate();
            }
            if (m_eraToHighlight == EEra.CLASSIC)
            {
                _tabs[0].Activate();
            }
            else
            {
                _tabs[1].Activate();
            }
        }

        private void OnEraTabButtonClicked()
        {
            CompleteFlow();
        }

        public override void Activate()
        {
            // The current button and a fresh touch whose stationary target is the active era
            // button are set before anything else, so the UI treats that button as the one under
            // the touch.
            UIButton.current = m_eraSelectionData.ActiveButton;
            UICamera.currentTouch = new UICamera.MouseOrTouch();
            UICamera.currentTouch.current = UICamera.current;
            UICamera.currentTouch.current.overTouchStationary = m_eraSelectionData.ActiveButton.gameObject;
            m_blocker.SetActive(true);
            // Because of the order these are added in, a blocker press first plays the top
            // screen's standard click sound and then completes the flow.
            m_blocker.m_onFullscreenButtonPressed.Add(
                new EventDelegate(ScreenDependencies.Instance.UIStateStackController.Top.AudioComponent, "ClickStandard"));
            m_blocker.m_onFullscreenButtonPressed.Add(new EventDelegate(this.CompleteFlow));

            m_popup.SetBody(GuiDatabaseManager.GetLocalization("tut_era_tab_selection", "clicktab"));
            m_popup.SetActive(true);

            m_eraSelectionData.OnPrepareEraTabs += OnPrepareEraTabs;
            m_eraSelectionData.OnEraTabButtonClicked += OnEraTabButtonClicked;
            base.Activate();
        }

        public override void Deactivate()
        {
            UIButton.current = null;
            // Checks that the touch and its current camera exist before clearing the stationary
            // target, since Activate may not have set them.
            if (UICamera.currentTouch != null && UICamera.currentTouch.current)
            {
		        UICamera.currentTouch.current.overTouchStationary = null;
			}
	        m_blocker.SetActive(false);
            m_popup.SetActive(false);
            m_eraSelectionData.OnPrepareEraTabs -= OnPrepareEraTabs;
            m_eraSelectionData.OnEraTabButtonClicked -= OnEraTabButtonClicked;
            base.Deactivate();
        }
    }
}
