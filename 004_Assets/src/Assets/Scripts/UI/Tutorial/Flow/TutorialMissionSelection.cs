/*
 * Guides the mission-select step while the profile's first-contact step is at it. Activate hooks
 * the mission list's prepare event, raises the blocker and handles an already built campaign list
 * at once, then pushes the popup and watches screen changes. The list handler runs once and lifts
 * the first mission's wrap content and the custom widgets above the blocker. Any screen change
 * marks m_screenChanged and completes the flow. Deactivate unhooks the list event and destroys the
 * blockers and popup; after a screen change it also sets the blocker's depth back to 0.
 */
using Assets.Scripts.UI.Missions.MissionSelection;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialMissionSelection : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideMissionSelect); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideMissionSelect);
        }

        [SerializeField]
        private UIMissionSelectionList m_missionSelectionData;

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private FullscreenBlocker m_blockerMissionSelection;

        [SerializeField]
        private UIStaticPopup m_popup;

        private bool m_missionListInitialized = false;
        private bool m_screenChanged          = false;

        private UIMissionSelectionListChild m_mission;

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void OnDestroy()
        {
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Remove, m_popup));
            base.OnDestroy();
        }

        public override void Activate()
        {
            eventProvider.Instance.Add<UIMissionSelectionList, UIMissionSelectionList.PrepareListHandler>(OnPrepareMissionList);     
            m_blocker.IncrementDepth();
            
            var missionSelectionList= UIUpdateManager.Instance.Data.CampaignMainList;                
            if (missionSelectionList != null)
            {
                // When the list already exists, its children are handed over now; the handler then
                // unhooks the subscription made just above, so a later prepare event does not run
                // it again.
                OnPrepareMissionList(missionSelectionList.Children.ConvertAll(child => (child.transform as Transform)));
            }
                       
            m_blocker.IncrementDepth();
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            ScreenController.screens.ScreenChanged += OnScreenChanged;
            base.Activate();
        }

        public override void Deactivate()
        {
            eventProvider.Instance.Remove<UIMissionSelectionList, UIMissionSelectionList.PrepareListHandler>(OnPrepareMissionList);

            DestroyObject(m_blocker.gameObject);
            DestroyObject(m_blockerMissionSelection.gameObject);
            DestroyObject(m_popup.gameObject);

            // Unity destroys objects at the end of the frame, so the blocker is still reachable
            // here and DecrementDepth sets its depth to 0.
            if (m_screenChanged)
                m_blocker.DecrementDepth();

            base.Deactivate();
        }

        private void OnPrepareMissionList(List<Transform> _missionWidgets)
        {
            // Unhooking first keeps this to one run, whether the call came from the event or from
            // Activate.
            eventProvider.Instance.Remove<UIMissionSelectionList, UIMissionSelectionList.PrepareListHandler>(OnPrepareMissionList);
            
            // Only the first entry is used; an empty list makes this index throw.
            m_mission = _missionWidgets[0].GetComponent<UIMissionSelectionListChild>();
            m_blocker.IncrementDepth();
            m_blocker.SetNonBlocked(new List<UIWidget>(m_customs) { m_mission.GetComponentInParent<UIExtendedWrapContent>().GetComponent<UIWidget>() });

            m_missionListInitialized = true;
        }

        private void OnScreenChanged()
        {
            m_screenChanged = true;
            CancelTutorial();
        }

        private void Update()
        {
            
        }
    }
}
