/*
 * Shows the location-select step of the first contact while the profile's first-contact step is
 * this step. Activate creates two input reactors and pushes the popup, with no blocker change.
 * Deactivate clears the active flag through the base first and then releases both reactors. When
 * called, one private handler dispatches a prepared-tabs event carrying the scroll view's
 * transform; the other moves the popup on and completes the flow.
 */
using Assets.Scripts.UI.Screens;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using System.Collections.Generic;
using SharedBaseLib;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialLocationSelection : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideLocationSelect); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideLocationSelect);
        }

        [SerializeField]
        private LocationSelectionData m_locationSelectionData;

        /// <summary>
        /// Inspector-set era, region and mood choices, with these values as their defaults.
        /// </summary>
        [SerializeField]
        private EEra m_eraToHighlight = EEra.Modern;

        [SerializeField]
        private ERegion m_regionToHighlight = ERegion.CentralAmerica;

        [SerializeField]
        private EMood m_moodToHighlight = EMood.Climb;

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private FullscreenBlocker m_blockerMapSelection; 
        
        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIScrollView m_locationScrollView;

        private UIInputReactor m_inputReactorBig;

        private UIInputReactor m_inputReactorSmall; 
        
        protected override void Awake()
        {
            base.Awake();
        }

        private void OnPrepareLocationTabsInitialized(List<LocationselectionTab> _tabs, List<LocationSelectionData.DataPackage> _dataPackages)
        {
            board.Instance.Dispatch(new Event(MissionDetailScreenController.EMissionDetailScreenEventTypes.PrepareLocationTabsInitialized, m_locationScrollView.transform));
        }            
        
        private void OnButtonClicked()
        {
             // The popup's Next event goes out before CompleteFlow, which deactivates the flow and
             // releases the reactors.
             board.Instance.Dispatch(new Event(UIPopup.EEvent.Next, m_popup));
             CompleteFlow();
        }

        public override void Activate()
        {   
            // New reactors are made on each activation and released in Deactivate, so Deactivate
            // needs a prior Activate or the fields are null.
            m_inputReactorBig = new UIInputReactor();
            m_inputReactorSmall = new UIInputReactor();
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            
            base.Activate();
        }
     
        public override void Deactivate()
        {
            base.Deactivate();
            m_inputReactorBig.Release();
            m_inputReactorSmall.Release();
        }
    }
}
