using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.UI.Ingame;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>
    /// Base of every first-contact step: it registers on Awake, Index orders it, and
    /// ConditionAllowShow decides whether it may show.
    /// </summary>
    public abstract class TutorialFlowBase : MonoBehaviour, ITutorialFlowable
    {
        /// <summary>
        /// Extra widgets that some flows keep above their blocker.
        /// </summary>
        [SerializeField]
        protected List<UIWidget> m_customs;

        private bool m_isAppQuitting;

        private List<EffectEntry> m_effects;

        private bool m_showEffects;

        private readonly List<TutorialFlowBase> m_childFlows = new List<TutorialFlowBase>();

        private readonly List<EventDelegate> m_onFlowEvent = new List<EventDelegate>();

        public abstract bool ConditionAllowShow();

        public abstract STutorialFlowId Index { get; }

        public bool IsActive { get; protected set; }

        public string Name { get { return name; } }

        /// <summary>The flow registers with the first contact's tutorial flow.</summary>
        protected virtual void Awake()
        {
            TutorialHandler.Manager.RegisterToFlow(TutorialFlowManager.EFlowId.AnimusFirstContact, this);
        }

        /// <summary>Once the screen's flows are all awake, the flow shows the step the profile has reached.</summary>
        private void Start()
        {
            TutorialHandler.Manager.SetFirstAvailableStep(TutorialFlowManager.EFlowId.AnimusFirstContact);
        }

        protected virtual void OnDestroy()
        {
            // Unregisters so the manager does not keep a destroyed flow.
            TutorialHandler.Manager.UnRegisterToFlow(TutorialFlowManager.EFlowId.AnimusFirstContact, this);
        }

        protected virtual void OnApplicationQuit()
        {
        }

        public virtual void Activate()
        {
            // The shown flows call this last, after their setup, so IsActive turns true only once
            // the step is set up.
            IsActive = true;
        }

        public virtual void Deactivate()
        {
            IsActive = false;
        }

        /// <summary>Whether the profile's first-contact tutorial counter stands at the step.</summary>
        protected static bool IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep _step)
        {
            AcierProtocol.UserProfile profile = AppCache.Instance.UserHandler.Profile;
            // With no profile or no counters, no step shows.
            if (profile == null || profile.counters == null)
                return false;

            AcierProtocol.Counter counter = profile.counters.counters.Find(_c => _c.type == AcierProtocol.ECounterType.TutorialFirstContactStep);
            // A missing counter counts as 0.
            return (counter == null ? 0L : counter.num) == (long)_step;
        }

        /// <summary>Adds a flow that runs under this one; it is deactivated with it.</summary>
        public void AddChildFlow(TutorialFlowBase _flow)
        {
            if (_flow != null && !m_childFlows.Contains(_flow))
                m_childFlows.Add(_flow);
        }

        /// <summary>Adds a callback that is called when this flow completes.</summary>
        public void AddEventDelegate(EventDelegate.Callback _callback)
        {
            EventDelegate.Add(m_onFlowEvent, _callback);
        }

        /// <summary>Ends the flow: its children and itself are deactivated, then the callbacks are called.</summary>
        protected void CompleteFlow()
        {
            foreach (TutorialFlowBase child in m_childFlows)
            {
                // Children go first; destroyed children compare equal to null and are skipped.
                if (child != null && child.IsActive)
                    child.Deactivate();
            }

            // The callbacks run even when the flow was already inactive, so a second CompleteFlow
            // calls them again.
            if (IsActive)
            {
                Deactivate();
                // Cleared again in case an override did not call the base Deactivate.
                IsActive = false;
            }

            EventDelegate.Execute(m_onFlowEvent);
        }

        /// <summary>Ends the flow once the delay has passed.</summary>
        protected void CompleteFlow(TimeSpan _delay)
        {
            // The coroutine stops if the object is deactivated or destroyed first, and the flow
            // then does not complete.
            StartCoroutine(CompleteFlowAfter(_delay));
        }

        /// <summary>The control object of the given type in the scene (a screen's data or page), or null.</summary>
        protected T GetControlObject<T>() where T : Component
        {
            // FindObjectOfType returns only an active object, the first found.
            return FindObjectOfType<T>();
        }

        private IEnumerator CompleteFlowAfter(TimeSpan _delay)
        {
            // WaitForSeconds uses scaled time, so a time scale of 0 holds the completion back.
            yield return new WaitForSeconds((float)_delay.TotalSeconds);
            CompleteFlow();
        }

        protected void ActivateBackButton(bool _activate)
        {
        }

        /// <summary>The step's guidance is over (the player did what it showed): the flow completes.</summary>
        protected void CancelTutorial()
        {
            CompleteFlow();
        }

        protected void UnblockOptionsButton(FullscreenBlocker _blocker)
        {
        }

        protected void UnblockWidget(UIWidget _widget, FullscreenBlocker _blocker)
        {
        }

        private void OnScreenPushPop()
        {
        }

        private void UpdateEffectsVisibility()
        {
        }

        private class EffectEntry
        {
            public GameObject Effect { get; set; }

            public bool DelayedActivated { get; set; }
        }
    }
}
