/*
 * Shows one mission objective's text in a label and tracks whether it has changed since it was
 * last shown. Init binds a container, sets the modifier's visibility and shows the objective at
 * once. UpdateObjective rebinds the container on each pass, sets visibility and the failed marker,
 * and compares description, time and result with the snapshot that Show stored. ShowObjectives
 * then writes the bound container into the label and resets HasChanged. Only Show writes the
 * snapshot fields, so a detected change stays reported until ShowObjectives or Init runs.
 */
using System;
using AcierProtocol;
using SharedDataLib;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Implementation
{
	public class UIObjectiveModifier : MonoBehaviour
    {
        public UISprite FailedMarker;

        public UILabel ModifierText;
        /// <summary>
        /// Show sets this from the objective's IndexMissionID. It keeps its last value when the
        /// container changes and stays 0 until the first Show.
        /// </summary>
        public Int64 LastDataFromObjectiveId { private set; get; }

        private global::Mission.ObjectiveContainer m_container;
        private string m_shownDescription;
        /// <summary>
        /// Starting at -1 means that, before the first Show, a time of 0 still counts as a change.
        /// The null description does the same for any non-null text.
        /// </summary>
        private int m_shownTime = -1;
        private global::Mission.EObjectiveResult m_shownResult;

        /// <summary>Whether the objective's text or result changed since it was last shown.</summary>
        public bool HasChanged { get; private set; }

        /// <summary>Whether the objective shown is being played now.</summary>
        public bool IsCurrentMissionObjective
        {
            get { return m_container != null && m_container.IsInProgress; }
        }

        /// <summary>Whether the objective shown has failed.</summary>
        public bool HasFailed
        {
            get { return m_container != null && m_container.HasFailed; }
        }

        /// <summary>Shows the objective (none hides the modifier).</summary>
        public void Init(global::Mission.ObjectiveContainer _container)
        {
            m_container = _container;
            // A null container hides the modifier. Otherwise the container's Visible flag decides.
            gameObject.SetActive(_container != null && _container.Visible);
            if (_container != null)
            {
                Show(_container);
            }
            // Cleared after Show because the snapshot now matches the container. It is also
            // cleared when the container is null and nothing was shown.
            HasChanged = false;
        }

        /// <summary>Follows the objective: whether the modifier was shown or hidden by it.</summary>
        public void UpdateObjective(global::Mission.ObjectiveContainer _container, out bool _hasVisibilityChanged)
        {
            m_container = _container;
            // This is read from activeSelf before SetActive below, so it compares the old state
            // with the new one. Swapping the two lines would always report false. The container
            // must not be null here.
            _hasVisibilityChanged = gameObject.activeSelf != _container.Visibility;
            gameObject.SetActive(_container.Visibility);
            // This only compares with the snapshot and does not update it. An objective whose text
            // changes keeps HasChanged true until ShowObjectives takes the new values.
            HasChanged = _container.Description != m_shownDescription || _container.Time != m_shownTime || _container.Objective.Result != m_shownResult;
            if (FailedMarker != null)
            {
                // Only this method sets the failed marker. After Init it keeps whatever state it
                // had until the first UpdateObjective.
                FailedMarker.enabled = _container.HasFailed;
            }
        }

        /// <summary>Shows the objective's text as it is now: whether its time or its text changed.</summary>
        public void ShowObjectives(out bool _timeChanged, out bool _keyChanged)
        {
            // Both flags are computed before Show overwrites the snapshot. Computing them
            // afterwards would always give false. m_container must already have been set by Init
            // with a container or by UpdateObjective.
            _timeChanged = m_container.Time != m_shownTime;
            _keyChanged = m_container.Description != m_shownDescription || m_container.Objective.Result != m_shownResult;
            Show(m_container);
            HasChanged = false;
        }

        private void Show(global::Mission.ObjectiveContainer _container)
        {
            m_shownDescription = _container.Description;
            m_shownTime = _container.Time;
            m_shownResult = _container.Objective.Result;
            LastDataFromObjectiveId = _container.Objective.IndexMissionID;
            if (ModifierText != null)
            {
                // An objective that has succeeded is shown with a "[done] " prefix, for example
                // "[done] Reach the tower". Other results show the bare description.
                ModifierText.text = _container.HasSucceeded ? "[done] " + _container.Description : _container.Description;
            }
        }

        public virtual void Hide()
        {
        }

#pragma warning disable 168
        Boolean bubbleAnimationEnded()
        {
            return false;
        }
#pragma warning restore 168

#pragma warning disable 168
        Boolean bubbleAnimationStarted()
        {
            return false;
        }
#pragma warning restore 168
    }
}
