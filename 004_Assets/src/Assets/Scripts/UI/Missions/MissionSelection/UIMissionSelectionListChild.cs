/*
 * Component for one row of the mission selection list. Its inspector-wired widget, highlight, lock
 * object and position tween sit alongside public labels, a mission type sprite, an array of
 * difficulty sprites and two UIMissionSelector components. UIMissionSelectionList clones a
 * template row and fills each copy through the UpdateChild overload that takes a MissionDescExt.
 * That overload stores the row's index and mission id and shows the mission's name and short
 * description. A second UpdateChild overload takes a protocol Mission with a RegionDefinition
 * instead.
 */
namespace Assets.Scripts.UI.Missions.MissionSelection
{
    using System;
    using Assets.Scripts.Database;
    using AcierProtocol;
    using static FensaZa.Provider.MissionList;
    using UI.NGUIExtensions.Tweens;
    using TweenHandling;
    using UI.Utils;
    using UI.Missions.PinsHandles;
    using UI.State.MissionSelection;
    using UnityEngine;
    using Utils;

    public class UIMissionSelectionListChild : MonoBehaviour
    {
        [SerializeField] private UIWidget                       m_widget;
        [SerializeField] private UISprite                       m_highLight;
        [SerializeField] private GameObject                     m_lockObject;
        [SerializeField] private BBTweenPosition                m_BBTweenPosition;

        /// <summary>
        /// These fields are public so they can be assigned in the inspector. UpdateChild writes to
        /// Title, Description and MissionSelector, so each must be set on the template row or that
        /// call fails.
        /// </summary>
        public UILabel                                    Title;
        public UILabel                                    Description;
        public UISprite                                   MissionType;
        public UISprite[]                                 DifficultyIndicaters;
        public UIMissionSelector                          MissionSelector;
        public UIMissionSelector                          MissionSelectorWithPressedState;

        private UIButton                                        m_eventTrigger;
        private TweenScale                                      m_tweenScale;
        private bool                                            m_locked;
        private bool                                            m_isSelected;
        private bool                                            m_callbackAdded;
        private int m_index;
        private string                                          m_missionId;

        /// <summary>
        /// Write-only: callers can set the index but cannot read it back. UpdateChild also sets the
        /// index.
        /// </summary>
        public int Index { set { m_index = value; } }
        /// <summary>
        /// The setter is private, so only this class changes the id. The MissionDescExt overload of
        /// UpdateChild sets it to the entry's BaseName.
        /// </summary>
        public string MissionId { get { return m_missionId; } private set { m_missionId = value; } }
        public void IsSelected(bool _select, bool _completeInstant)
        {

        }

        public void UpdateAnchor(UIWidget _anchorTarget)
        {

        }

        public void InitLink(EventDelegate.Callback _calback)
        {

        }

        public void DestroyLink(EventDelegate.Callback _calback)
        {

        }

        /// <summary>Shows the story mission: its name and short description; its selector selects it.</summary>
        public void UpdateChild(MissionDescExt _missionDesc, int _index)
        {
            // This index is the position among the matching story missions that the list passes
            // in, not the entry's position in the full mission list.
            m_index = _index;
            // The same BaseName serves as the id, as part of the object name, and as the
            // selector's mission id, which keeps all three in step.
            MissionId = _missionDesc.BaseName;
            // Renames the GameObject so each copy can be told apart in the hierarchy. For example,
            // a base name of m01 gives Mission_m01.
            name = "Mission_" + _missionDesc.BaseName;
            Title.text = _missionDesc.Name;
            Description.text = _missionDesc.ShortDescription;
            // The selector receives the same id, so selecting this row refers to the mission shown
            // here.
            MissionSelector.MissionID = _missionDesc.BaseName;
        }

        public void UpdateChild(Mission _mission, RegionDefinition _region, int _index)
        {

        }

        private void Awake()
        {

        }

        private void UpdateLock(EEra _era, ERegion _region, EMood _mood)
        {

        }

        private void SetActivated(bool _instantComplete)
        {

        }

        private void SetDeActivated(bool _instantComplete)
        {

        }

        private void AddTween()
        {

        }
    }
}
