/*
 * Builds the story mission list for the era and location currently selected in the StateManager.
 * It uses the first child widget as a template: it removes the earlier copies, then clones the
 * template once for each matching mission entry of the scene's Startup. The list registers itself
 * with the tutorial's UIUpdateManager on Awake and rebuilds each time it is enabled. Other code
 * reads the built widgets through Children and checks Initialized to see whether a build has
 * completed. Subscribers can register through OnMissionListInitialized, which stores handlers in a
 * private delegate field.
 */
namespace Assets.Scripts.UI.Missions.MissionSelection
{
    using System.Collections.Generic;
    using State;
    using State.MissionSelection;
    using TweenHandling;
    using UI.ScreenManager;
    using UI.Utils;
    using UnityEngine;
    using Utils.Extensions;

    public class UIMissionSelectionList : MonoBehaviour
    {
        [SerializeField] private TweenHandler                           m_tweenHandler;
        [SerializeField] private UIWidget                               m_anchorTarget;

        private UIScreen                                                m_screen;
        private UIExtendedWrapContent                                   m_container;
        private int m_lastSelectedItemIndex = 123456;
        private string m_lastSelectedTabId = null;
        private readonly List<AcierProtocol.Mission>                    m_generatedMissionList;
        private UIMissionRegionData                                     m_storyMissionRegionData;
        private int                                                     m_storyMissionCount;
        private int                                                     m_generatedMissionCount;
        private global::Assets.Scripts.Database.RegionDefinition                            m_regionDefinition;
        private OnMissionListInitializedDelegate                        _OnMissionListInitialized;
        private bool _Initialized;

        public delegate void OnMissionListInitializedDelegate(List<Transform> _missionWidgets);

        /// <summary>The handler the tutorial registers (through the event provider) for the mission widgets once the list is prepared.</summary>
        public delegate void PrepareListHandler(List<Transform> _missionWidgets);

        /// <summary>
        /// The explicit add and remove accessors combine handlers into _OnMissionListInitialized
        /// with += and -=. Removing a handler that was never added leaves the delegate unchanged.
        /// </summary>
        public event OnMissionListInitializedDelegate OnMissionListInitialized
        {
            add { _OnMissionListInitialized += value; }
            remove { _OnMissionListInitialized -= value; }
        }

        /// <summary>
        /// Rebuilds the list every time the component becomes enabled. The false argument means no
        /// item is focused afterwards.
        /// </summary>
        private void OnEnable()
        {
            OnMissionListChanged();
        }

        private void OnDisable()
        {

        }

        /// <summary>
        /// Unity runs Awake before OnEnable, so the tutorial data holds this list before the first
        /// rebuild.
        /// </summary>
        private void Awake()
        {
            Tutorial.UIUpdateManager.Instance.Data.CampaignMainList = this;
        }

        private void OnDestroy()
        {

        }

        private void OnFinishedFocusChild()
        {

        }

        private void OnScreenActivate()
        {

        }

        private void OnScreenInit()
        {

        }

        private void FillTweenHandler()
        {

        }

        /// <summary>The mission widgets of the list.</summary>
        public List<UIMissionSelectionListChild> Children
        {
            // Returns a new list on each call, so callers can change it without touching the
            // hierarchy. The call leaves out inactive children, so the hidden template is not part
            // of the result.
            get { return new List<UIMissionSelectionListChild>(GetComponentsInChildren<UIMissionSelectionListChild>()); }
        }

        /// <summary>
        /// Becomes true once UpdateMissionList has built the children. An early return there leaves
        /// the value as it was.
        /// </summary>
        public bool Initialized { get { return _Initialized; } private set { _Initialized = value; } }

        /// <summary>
        /// Rebuilds without focusing the last item.
        /// </summary>
        private void OnMissionListChanged()
        {
            UpdateMissionList(false);
        }

        private void OnItemCreated(Transform _transform)
        {

        }

        private void OnUpdateItem(Transform _transform, int _index)
        {

        }

        /// <summary>One child per story mission of the location chosen in the era chosen, made from the list's first child (its template).</summary>
        private void UpdateMissionList(bool _focusLastItem)
        {
            // Passing true includes inactive children. This is needed because the template was
            // hidden by an earlier build and would otherwise not be found.
            List<UIMissionSelectionListChild> children = new List<UIMissionSelectionListChild>(GetComponentsInChildren<UIMissionSelectionListChild>(true));
            // With no child there is no template to copy, so nothing is built and Initialized
            // keeps its value.
            if (children.Count == 0)
            {
                return;
            }
            // The first child in hierarchy order acts as the template. Every later child is a copy
            // from an earlier build and is destroyed. Unity's Destroy takes effect at the end of
            // the frame, so those copies are still present during the rest of this call.
            UIMissionSelectionListChild template = children[0];
            for (int i = 1; i < children.Count; i++)
            {
                Destroy(children[i].gameObject);
            }
            // The template is hidden so it never shows as a mission itself. Copies inherit this
            // inactive state, so each one is activated explicitly below.
            template.gameObject.SetActive(false);

            // FindObjectOfType returns null when no active Startup is in the loaded scenes. The
            // guard below handles that case.
            Startup startup = FindObjectOfType<Startup>();
            EraSelection era = StateManager.Instance.EraSelection;
            // If the Startup or its mission list is missing, or the era or location selection is
            // not valid, the list stays empty (only the hidden template remains) and Initialized
            // is not set.
            if (startup == null || startup.Missions == null || !era.Valid || !era.LocationSelection.Valid)
            {
                return;
            }
            // The counter numbers the children that pass the filter. For entries A (hidden), B
            // (match), C (other era) and D (match), B gets index 0, D gets index 1, and the count
            // ends at 2.
            m_storyMissionCount = 0;
            foreach (FensaZa.Provider.MissionList.MissionDescExt mission in startup.Missions.Entries)
            {
                // An entry is skipped when it is hidden, when its Age differs from the selected
                // era, or when its Region, cast to int, differs from the Id of the selected
                // location's region.
                if (mission.Hidden || mission.Age != era.Era || (int)mission.Region != era.LocationSelection.Region.Id)
                {
                    continue;
                }
                // NGUITools.AddChild instantiates the template under this object. The new copy
                // starts inactive like the template, so SetActive(true) must follow.
                GameObject go = NGUITools.AddChild(gameObject, template.gameObject);
                go.SetActive(true);
                // The post-increment passes the current count as this child's index and then
                // advances it for the next match.
                go.GetComponent<UIMissionSelectionListChild>().UpdateChild(mission, m_storyMissionCount++);
            }
            Initialized = true;
        }

        private void OnClickTab()
        {

        }
    }
}
