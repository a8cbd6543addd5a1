using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    public abstract class TutorialFlowBase : MonoBehaviour, ITutorialFlowable
    {
        [SerializeField]
        protected List<UIWidget> m_customs;

        private bool m_isAppQuitting;

        private List<EffectEntry> m_effects;

        private bool m_showEffects;

        public abstract bool ConditionAllowShow();

        public abstract STutorialFlowId Index { get; }

        public bool IsActive { get; protected set; }

        public string Name { get { return name; } }

        protected virtual void Awake()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnApplicationQuit()
        {
        }

        public virtual void Activate()
        {
        }

        public virtual void Deactivate()
        {
        }

        /// <summary>Whether the profile's first-contact tutorial counter stands at the step.</summary>
        protected static bool IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep _step)
        {
            AcierProtocol.UserProfile profile = AppCache.Instance.UserHandler.Profile;
            if (profile == null || profile.counters == null)
                return false;

            AcierProtocol.Counter counter = profile.counters.counters.Find(_c => _c.type == AcierProtocol.ECounterType.TutorialFirstContactStep);
            return (counter == null ? 0L : counter.num) == (long)_step;
        }

        protected void ActivateBackButton(bool _activate)
        {
        }

        protected void CancelTutorial()
        {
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
