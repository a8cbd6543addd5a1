/*
 * Runs the HUD objective tracker, a panel that opens and closes through the Opening, Open, Closing
 * and Closed states. It shows the main objective's text and icon, modifier entries for the further
 * objectives, a quick-info bar while the primary objective changes, and a checkbox animation once
 * the main objective succeeds. UpdateTracker is called from outside. Only while the panel is
 * opening or open, it reads the public mission tracker's objectives, refreshes the widgets and
 * advances the state machine. ChangePhase queues new primary objective ids. Init must run before
 * the rest, because it fetches the tweeners, resets the states and seeds the queue.
 */
using AcierProtocol;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.UI.Ingame.Implementation;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Utils;
using Mission;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public partial class UIObjectiveTrackerBehaviour : UIBaseBehaviour
    {
        /// <summary>
        /// OnTapIcon turns Open into Closing and Closed into Opening. Taps while Opening or Closing
        /// leave the state unchanged. Show's coroutine and UpdateTrackerBehaviour make the other
        /// moves.
        /// </summary>
        public enum ETrackerState
        {
            None,

            Opening,
            Open,
            Closing,
            Closed
        }

        /// <summary>
        /// Checkbox sequence: setting HasMainObjectiveBeenFulfilled moves None to StartStateChange.
        /// Update then moves it to StateChangeStarted and launches the coroutine, the coroutine's
        /// end sets StateChangeCompleted, and the next Update returns it to None.
        /// </summary>
        public enum EObjectiveStatusChangeState
        {
            None,

            StartStateChange,
            StateChangeStarted,
            StateChangeCompleted,
        }
       
        public delegate void TapTracker();
        public TapTracker OnTapTracker;

        /// <summary>
        /// Seconds the tracker stays open before it may close; m_elapsedWaitingTime is compared
        /// against it.
        /// </summary>
        public float DisplayTime;
        public float SwitchingMissionDisplayTime;
        /// <summary>
        /// Seconds after m_transissionStartTime before the quick-info bar is hidden again.
        /// </summary>
        private const float m_transissionTime = 2.5f;

        public UnityEngine.Animation TrackerAnimation;
        public UnityEngine.Animation CheckBoxAnimation;

        public UISprite ObjectiveIcon;
        public UIToggle ObjectivStatusBox;
        public UISprite BoxMarker;
        public UILabel MainObjectiveText;
        public UIAlignmentBox ModifiersChildContainer;
        public UIWidget ModifiersWidget;
        public UIObjectiveModifier[] ObjectiveModifiers;

        public UIWidget QuickInfoContainer;
        public UILabel QuickInfoText;

        private ETrackerState m_currentState;
        private EObjectiveStatusChangeState m_objectiveStatusChangeState;
        /// <summary>
        /// Grows by Time.deltaTime on each UpdateTracker call while the tracker is Open and still
        /// under DisplayTime.
        /// </summary>
        private float m_elapsedWaitingTime = 0f;
        private bool m_isAnimating = false;
        private bool m_repositionModifierListOnOpen = false;
        private UITweener m_modifiersScaleTweener;
        private UITweener m_quickInfoAlphaTweener;

        /// <summary>
        /// Zero means no transition time has been recorded. It is set to Time.time the first time a
        /// modifier change is seen while ids are queued.
        /// </summary>
        private float m_transissionStartTime;
        private long m_currentPrimaryObjectiveID;

        /// <summary>
        /// Primary objective ids waiting to be shown. Opening and Closing finish only when it is
        /// empty and m_isAnimating is false.
        /// </summary>
        readonly Queue<long> m_primaryObjectivesToBeShownQueue = new Queue<long>();

        private bool m_isChangingObjective;
        private bool m_hasModifiers;
        private bool m_hasMainObjectiveBeenFulfilled;

        /// <summary>
        /// Setting true shows the quick-info container and rewinds its alpha tween, which requires
        /// the tweener fetched in Init. Setting false only hides the container.
        /// </summary>
        public bool IsChangingObjective
        {
            get
            {
                return m_isChangingObjective;
            }
            private set
            {
                m_isChangingObjective = value;

                if (value == true)
                {
                    QuickInfoContainer.gameObject.SetActive(true);
                    m_quickInfoAlphaTweener.ResetToBeginning();
                }
                else
                {
                    QuickInfoContainer.gameObject.SetActive(false);
                }
            }
        }


        /// <summary>
        /// Every assignment zeroes the modifier row's displayed width before showing or hiding the
        /// modifier widget.
        /// </summary>
        private bool HasModifiers
        {
            get
            {
                return m_hasModifiers;
            }
            set
            {
                m_hasModifiers = value;

                ModifiersChildContainer.DisplayedWidth = 0;

                if (value == true)
                {
                    ModifiersWidget.gameObject.SetActive(true);
                }
                else
                {
                    ModifiersWidget.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Setting true starts the checkbox sequence only when it is idle, so the true that arrives
        /// on every update does not restart it. Setting false unticks the box and resets the icon
        /// to opaque white.
        /// </summary>
        private bool HasMainObjectiveBeenFulfilled
        {
            get
            {
                return m_hasMainObjectiveBeenFulfilled;
            }
            set
            {
                m_hasMainObjectiveBeenFulfilled = value;

                if (value == true)
                {
                    if (m_objectiveStatusChangeState == EObjectiveStatusChangeState.None)
                    {
                        m_objectiveStatusChangeState = EObjectiveStatusChangeState.StartStateChange;
                    }
                }
                else
                {
                    ObjectivStatusBox.value = false;
                    ObjectiveIcon.color = new Color32(255, 255, 255, 255);
                }
            }
        }

        public void ChangePhase(long _phaseID)
        {
            // Check if the Objective is either in the Queue already or being displayed
            bool allMissionObjectivesCompleted = _phaseID == SharedDataLib.Config.DefaultMissionIndex;
            // New ids are ones not queued and not currently shown. For example, with the current
            // id 5 and the queue holding 6, ChangePhase(7) shows the quick-info bar and queues 7,
            // while ChangePhase(6) queues nothing.
            if (!m_primaryObjectivesToBeShownQueue.Contains(_phaseID) && _phaseID != m_currentPrimaryObjectiveID && !allMissionObjectivesCompleted)
            {
                var tracker = PublicMissionTracker.s_Instance;
                var primaryObjective = tracker.GetObjective(_phaseID);
                IsChangingObjective = true;
            }
            
            // Re-enabling the component keeps Update and the tap subscription in OnEnable running
            // while the change is displayed. This also happens for ids that are already queued, if
            // a change is in progress.
            if(IsChangingObjective)
            {
                // Transissioning between one main objective to another, a bar appears to indicate this.
                enabled = true;
            }

            // If current primary objective not yet displayed
            if(!m_primaryObjectivesToBeShownQueue.Contains(_phaseID) && _phaseID != m_currentPrimaryObjectiveID && !allMissionObjectivesCompleted)
            {
                // Add this objective to the queue of PrimaryObjective display, it will be displayed once some conditions are met (Transissioning main objectives, animations, etc).
                m_primaryObjectivesToBeShownQueue.Enqueue(_phaseID);
            }
        }

        public void Update()
        {
            if (m_objectiveStatusChangeState != EObjectiveStatusChangeState.None)
            {
                switch(m_objectiveStatusChangeState)
                {
                    case EObjectiveStatusChangeState.StartStateChange:
                        m_objectiveStatusChangeState = EObjectiveStatusChangeState.StateChangeStarted;
                        // The state moves to StateChangeStarted before the coroutine starts, so
                        // later frames do not start it a second time.
                        StartCoroutine(MarkObjectiveFinalized());
                        break;
                    case EObjectiveStatusChangeState.StateChangeCompleted:
                        m_objectiveStatusChangeState = EObjectiveStatusChangeState.None;
                        break;
                }
            }
        }

        /// <summary>
        /// Once a call with true has marked the mission as ended, calls with false return
        /// immediately. Calls with true still force the open animation.
        /// </summary>
        public void UpdateTracker(bool _missionEndedForceOpen)
        {
            if (m_hasMissionEnded && !_missionEndedForceOpen)
            {
                return;
            }

            m_hasMissionEnded = m_hasMissionEnded || _missionEndedForceOpen;

            if (_missionEndedForceOpen)
            {
                // Open plays the expand animation and its sounds without touching m_currentState.
                // The refresh below still depends on the state already being Opening or Open.
                Open();
            }

            /////////////////////////// Only update tracker if it is open /////////////////////////////////////
            if (m_currentState == ETrackerState.Opening || m_currentState == ETrackerState.Open)
            {
                //////////// Retrieve objective /////////////
				List<IObjectiveBase> missionObjective = PublicMissionTracker.s_Instance.Objectives;

                bool hasModifiersVisibilityChanged = false;
                bool hasAllMissionSucceeded = false;
                bool hasAnyModifierFailed = false;
                bool hasTrackerChanged = false;

                // The four flags start false, collect results across all objectives and then drive
                // the state machine.
                UpdateTrackerData(missionObjective, ref hasModifiersVisibilityChanged, ref hasAllMissionSucceeded, ref hasAnyModifierFailed, ref hasTrackerChanged);

                UpdateTrackerBehaviour(hasModifiersVisibilityChanged, hasAllMissionSucceeded, hasAnyModifierFailed, hasTrackerChanged);
            }
        }

        public void Init(AcierProtocol.EObjectiveType _objectiveType)
		{
			gameObject.SetActive(true);
            m_repositionModifierListOnOpen = false;

            // The quick-info tweener is fetched only below. Setting false here is fine because the
            // false branch does not use the tweener.
            IsChangingObjective = false;

            m_objectiveStatusChangeState = EObjectiveStatusChangeState.None;

            m_currentState = ETrackerState.Closed;

            m_modifiersScaleTweener = ModifiersChildContainer.GetComponent<UITweener>();
            m_quickInfoAlphaTweener = QuickInfoContainer.GetComponent<UITweener>();

            SetObjectiveIcon(_objectiveType);

            HasModifiers = false;

            var tracker = PublicMissionTracker.s_Instance;

            // The objective at index 0 seeds the queue, so the tracker begins with one pending id.
            var primaryObjective = tracker.GetObjective(0);
            m_primaryObjectivesToBeShownQueue.Enqueue(primaryObjective.Identifier);

            m_isPaused = false;
		}

		public void Show()
		{
            // The coroutine waits 0.8 s, posts the open sound and moves the state to Opening.
            StartCoroutine(OpenTracker());
		}

		public void Exclude()
		{
        }

        public void OnTapIcon()
        {
            AudioManager.Instance.UIController.HUDGpsClick.PostEvent();

            if (OnTapTracker != null)
            {
                OnTapTracker();
            }

            if (m_currentState == ETrackerState.Open)
            {
                // Taps in the Opening or Closing state fall through both branches, so they only
                // post the sound and invoke the callback.
                m_currentState = ETrackerState.Closing;
            }
            else if (m_currentState == ETrackerState.Closed)
            {
                m_currentState = ETrackerState.Opening;
            }
        }

        public void SetPaused(bool _isPaused)
        {
            m_isPaused = _isPaused;
        }

        private IEnumerator MarkObjectiveFinalized()
        {
            CheckBoxAnimation.Play();
            AudioManager.Instance.UIController.HUDGpsObjectiveAchieved.PostEvent();

            // The box is ticked 0.3 s into the clip, and the sequence completes when the clip
            // ends. For example, a 1.0 s clip gives the tick at 0.3 s and completion at 1.0 s.
            yield return new WaitForSeconds(0.3f);

            ObjectivStatusBox.value = true;

            yield return new WaitForSeconds(CheckBoxAnimation.clip.length - 0.3f);

            m_objectiveStatusChangeState = EObjectiveStatusChangeState.StateChangeCompleted;
        }

        void OnEnable()
        {
            // The delegate stored in OnTapTracker at enable time is what gets added. Assigning
            // OnTapTracker later does not reach the in-game screen until the next enable. Needs
            // UIManager and its in-game screen to exist whenever this component is enabled.
            UIManager.Instance.InGameScreen.OnTapTracker += OnTapTracker;

            // A tracker re-enabled after the mission ended replays its open animation.
            if (m_hasMissionEnded)
            {
                Open();
            }
        }

        void OnDisable()
        {
            UIManager.Instance.InGameScreen.OnTapTracker -= OnTapTracker;
        }

        bool m_isPaused = false;
        IAudioHandle m_audioOpen;
        IAudioHandle m_audioClose;
        bool m_hasMissionEnded;

        private void Open()
        {
            // Any open sound still playing is stopped before the new one is posted, so the sounds
            // do not stack.
            if (m_audioOpen != null)
            {
                m_audioOpen.Stop();
            }

            AudioManager.Instance.UIController.ExitUiHUD.PostEvent();
            m_audioOpen = AudioManager.Instance.UIController.GpsSwipeIn.PostEvent();
            TrackerAnimation.Play("HUD-minimap-expand");
        }

        /// <summary>
        /// Modifier i shows objective i+1, and modifiers with no matching objective get null. For
        /// example, 3 objectives and 4 modifiers give modifiers 0 and 1 objectives 1 and 2, while
        /// modifiers 2 and 3 get null.
        /// </summary>
        private void UpdateData(List<global::Mission.IObjectiveBase> _objectiveData)
        {
            bool hasModifierToDisplay = false;
            for (int i = 0; i < ObjectiveModifiers.Length; ++i)
            {
                if (_objectiveData.Count <= i + 1)
                {
                    ObjectiveModifiers[i].Init(null);
                }
                else
                {
                    ObjectiveModifiers[i].Init(_objectiveData[i + 1].Container);
                    hasModifierToDisplay = true;
                }
            }

            if (hasModifierToDisplay)
            {
                // The row is rebuilt against the main objective's container only when at least one
                // modifier has data; otherwise its width is zeroed.
                ReconstructModifierList(_objectiveData[0].Container);
            }
            else
            {
                ModifiersChildContainer.DisplayedWidth = 0;
            }

            HasModifiers = hasModifierToDisplay;
            HasMainObjectiveBeenFulfilled = false;
        }

        private void UpdateTrackerData(List<global::Mission.IObjectiveBase> _objectiveData, ref bool _hasModifiersVisibilityChanged, ref bool _hasAllMissionSucceeded, ref bool _hasAnyModifierFailed, ref bool _hasTrackerChanged)
        {
            // iterate through objectives: setting icon display / text/ achievement /breakables/
            int missionObjectiveLength = _objectiveData.Count;
            // Index 0 sets the main text. Objective i, for i from 1 to ObjectiveModifiers.Length -
            // 1, goes to modifier i - 1. Objectives at higher indexes are not handled.
            bool hasModifierToDisplay = false;

            bool hasMissionRepositionChanged = false;
            for (int i = 0; i < missionObjectiveLength; ++i)
            {
                if (i == 0)
                {
                    MainObjectiveText.text = _objectiveData[0].Container.Description;
                }
                else if (i < ObjectiveModifiers.Length)
                {
                    // A hidden objective is skipped, unless it is the only one besides the main
                    // objective. In that case its description replaces the main text and it is
                    // still updated.
                    if (_objectiveData[i].Container.Visible == false)
                    {
                        //If only one modifier and it's not visible. Display its description text as it may be a seek and destroy mission.
                        if (missionObjectiveLength == 2)
                        {
                            MainObjectiveText.text = _objectiveData[i].Container.Description;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    bool hasObjectiveVisibilityChanged;
                    ObjectiveModifiers[i - 1].UpdateObjective(_objectiveData[i].Container, out hasObjectiveVisibilityChanged);
                    hasModifierToDisplay = hasModifierToDisplay || _objectiveData[i].Container.Visibility;
                    hasMissionRepositionChanged = hasMissionRepositionChanged || hasObjectiveVisibilityChanged;

                    _hasTrackerChanged = _hasTrackerChanged || hasObjectiveVisibilityChanged;
                    UIObjectiveModifier objectiveModifier = ObjectiveModifiers[i - 1];
                    bool objectiveModifierVisible = objectiveModifier.gameObject.activeInHierarchy;
                    bool objectiveChanged = objectiveModifier.HasChanged;
                    // Reached when the modifier reports a change, or when it is visible but not
                    // the current mission objective.
                    if (objectiveChanged || (objectiveModifierVisible && !objectiveModifier.IsCurrentMissionObjective))
                    {

                        if (objectiveModifier.IsCurrentMissionObjective)
                        {
                            // For the current objective, a visible entry posts the time or key
                            // update sounds its refresh reports, and a hidden entry posts the
                            // failed sound.
                            if (objectiveModifierVisible)
                            {
                                bool timeChanged;
                                bool keyChanged;
                                objectiveModifier.ShowObjectives(out timeChanged, out keyChanged);
                                if (timeChanged)
                                {
                                    AudioManager.Instance.UIController.GpsObjectiveUpdateTime.PostEvent();
                                }
                                if (keyChanged)
                                {
                                    AudioManager.Instance.UIController.GpsObjectiveUpdate.PostEvent();
                                }
                            }
                            else
                            {
                                AudioManager.Instance.UIController.GpsObjectiveFailed.PostEvent();
                            }
                        }

                        // Posted for every modifier that reaches this block, so one update can
                        // post it several times. Each post replaces the stored open handle.
                        m_audioOpen = AudioManager.Instance.UIController.HUDMinimapOpen.PostEvent();

                        // Records when the quick-info bar's display period starts. It is set only
                        // once, while ids are queued.
                        if (m_primaryObjectivesToBeShownQueue.Count > 0 && m_transissionStartTime == 0f)
                        {
                            m_transissionStartTime = Time.time;
                        }

                        // Any tracker change seen so far also counts as a modifier visibility
                        // change.
                        _hasModifiersVisibilityChanged = _hasModifiersVisibilityChanged || _hasTrackerChanged;
                    }

                    _hasAnyModifierFailed = _hasAnyModifierFailed || ObjectiveModifiers[i - 1].HasFailed;
                }
            }

            if (hasModifierToDisplay)
            {
                ReconstructModifierList(_objectiveData[0].Container);
            }
            else
            {
                ModifiersChildContainer.DisplayedWidth = 0;
            }

            HasModifiers = hasModifierToDisplay;
            // Feeds the main objective's success into the checkbox sequence, or unticks the box
            // when the objective has not succeeded.
            HasMainObjectiveBeenFulfilled = _objectiveData[0].Container.HasSucceeded;
            _hasAllMissionSucceeded = PublicMissionTracker.s_Instance.HasAllMissionSucceeded;
        }

        private void UpdateTrackerBehaviour(bool _hasModifiersVisibilityChanged, bool _hasAllMissionSucceeded, bool _hasAnyModifierFailed, bool _hasTrackerChanged)
        {
            if (m_currentState == ETrackerState.Open)
            {
                // Once open longer than DisplayTime with no visibility change, the tracker closes
                // if nothing changed and no modifier failed. Otherwise it goes on below.
                if (m_elapsedWaitingTime > DisplayTime && _hasModifiersVisibilityChanged == false)
                {
                    if (_hasModifiersVisibilityChanged)
                    {
                        m_currentState = ETrackerState.Closing;
                        m_repositionModifierListOnOpen = true;
                        if (_hasAllMissionSucceeded)
                        {
                            m_audioClose = AudioManager.Instance.UIController.HUDMinimapClose2.PostEvent();
                        }
                        else
                        {
                            m_audioClose = AudioManager.Instance.UIController.HUDMinimapClose1.PostEvent();
                        }

                        return;
                    }
                    if (_hasTrackerChanged == false && _hasModifiersVisibilityChanged == false && _hasAnyModifierFailed == false)
                    {
                        m_currentState = ETrackerState.Closing;

                        m_audioClose = AudioManager.Instance.UIController.HUDMinimapClose1.PostEvent();
                    }
                    else 
                    {
                        // Pulls the timer back to exactly DisplayTime. The next call then takes
                        // the else branch and adds a frame, and the call after rechecks. For
                        // example, a failed modifier keeps the tracker open by alternating between
                        // these two paths.
                        m_elapsedWaitingTime = DisplayTime;
                    }
                }
                else
                {
                    // With no transition recorded, the start time is 0, so the bar is hidden as
                    // soon as Time.time passes 2.5 s.
                    if (Time.time - m_transissionStartTime > m_transissionTime)
                    {
                        IsChangingObjective = false;
                    }

                    m_elapsedWaitingTime += Time.deltaTime;
                }
            }
            else if (m_currentState == ETrackerState.Opening)
            {
                // Opening becomes Open only when no animation is flagged and every queued id has
                // been shown.
                if (false == m_isAnimating && m_primaryObjectivesToBeShownQueue.Count == 0)
                {
                    m_currentState = ETrackerState.Open;
                }
            }
            else if (m_currentState == ETrackerState.Closing)
            {
                if (false == m_isAnimating
                    && m_primaryObjectivesToBeShownQueue.Count == 0)
                {

                    m_currentState = ETrackerState.Closed;
                }
            }
        }


        private IEnumerator OpenTracker()
        {
            yield return new WaitForSeconds(0.8f);

            m_audioOpen = AudioManager.Instance.UIController.HUDMinimapOpen.PostEvent();
            m_currentState = ETrackerState.Opening;
        }


        /// <summary>
        /// None leaves the icon as it is. Assassinate sets its sprite and raises its depth to 25.
        /// Every other type keeps the sprite but turns its alpha to 0.
        /// </summary>
        private void SetObjectiveIcon(AcierProtocol.EObjectiveType _objectiveType)
        {
            switch(_objectiveType)
            {
                case AcierProtocol.EObjectiveType.None_EObjectiveType:
                    break;

                case AcierProtocol.EObjectiveType.Assasinate_EObjectiveType:
                    ObjectiveIcon.spriteName = "hud_obj_icon_assassinate";
                    ObjectiveIcon.depth = 25;

                    break;

                default:
                    ObjectiveIcon.color = new Color32(0xff, 0xff, 0xff, 0);
                    break;
            }
        }

        /// <summary>
        /// Undetectable and NotUnlocked hide the marker, Unlocked and Progressed show the lit
        /// circle, and Fulfilled or any other value leaves the marker unchanged.
        /// </summary>
        private void SetObjectiveMarkerImage(global::Mission.EProgressState _progress)
        {
            switch (_progress)
            {
                case global::Mission.EProgressState.Undetectable:
                    {
                        BoxMarker.enabled = false;
                        break;
                    }
                case global::Mission.EProgressState.NotUnlocked:
                    {
                        BoxMarker.enabled = false;
                        break;
                    }
                case global::Mission.EProgressState.Unlocked:
                    {
                        BoxMarker.spriteName = "hud_objectives_markercircle_on";
                        BoxMarker.enabled = true;
                        break;
                    }
                case global::Mission.EProgressState.Progressed:
                    {
                        BoxMarker.spriteName = "hud_objectives_markercircle_on";
                        BoxMarker.enabled = true;
                        break;
                    }
                case global::Mission.EProgressState.Fulfilled:
                    {
                        break;
                    }
            };
        }
    }
}
