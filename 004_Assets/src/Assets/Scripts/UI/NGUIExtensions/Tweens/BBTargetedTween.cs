namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using System.Collections.Generic;
    using Assets.Scripts.UI.Utils;
    using UnityEngine;

    /// <summary>
    /// Base of tweens that drive a separate target object, not the object they sit on.
    /// </summary>
    public abstract class BBTargetedTween : UITweener
    {
        /// <summary> Whether the tween updates always, or only once the tween before it has finished. </summary>
        public enum EUpdateMode
        {
            AlwaysUpdate,
            UpdateOnlyIfCurrentFinished
        }

        /// <summary> A part of the tween's run, as ratios of it. </summary>
        [System.Serializable]
        public class ConstraintData
        {
            public float Start;
            /// <summary>
            /// By default a part spans the whole run, from 0 to 1.
            /// </summary>
            public float End = 1.0f;
        }

        /// <summary> The ratio of the run after which the tween counts as done for its handler. </summary>
        [HideInInspector]
        public float validAfterRatio;

        public ConstraintData constraintDataFrom = new ConstraintData();
        public ConstraintData constraintDataTo = new ConstraintData();

        /// <summary> Called once the tween is done for its handler. </summary>
        [HideInInspector]
        public List<EventDelegate> onConstrained = new List<EventDelegate>();

        /// <summary>
        /// Not serialized, so every load starts at AlwaysUpdate.
        /// </summary>
        private EUpdateMode m_updateMode;
        [SerializeField] private GameObject             m_target;
        [SerializeField] private BBTargetedTween        m_templateTween;
        [SerializeField] protected bool               m_incrementValueWithFrom;
        [SerializeField] private bool                   m_isDeactivated;
        [SerializeField] private UITweener              m_refTween;
        [SerializeField] private bool                   m_hideTargetOnPrepareTween;
        [SerializeField] private int                    m_startOrder;
        [SerializeField] private float                  m_delayModifier = 1.0f;

        [HideInInspector]
        public List< EventDelegate >                  OnBeforeTweenStart;

        private Transform                               m_transform;
        private UIRect                                  m_rect;
        private bool                                    m_isTweenValidationAllowed;
        protected bool                                    m_isInitialized;

        public bool IsTweenValidationAllowed        { set { m_isTweenValidationAllowed = value; } }
        public UITweener ReferenceTween            { set { m_refTween = value; } }
        public int StartOrder                       { set { m_startOrder = value; } }
        public bool IsDeactivated                   { set { m_isDeactivated = value; } }
        /// <summary>
        /// Must not be set to null, since UpdatedCachedTarget reads the target's transform.
        /// </summary>
        public GameObject Target                    { set { m_target = value; UpdatedCachedTarget(); } }

        /// <summary>
        /// How long the tween runs (delay and duration); callers widen it to the longest of a group.
        /// </summary>
        public float DurationTweenLength;

        /// <summary>The widget on the tween's object.</summary>
        public UIWidget MyUIWidget { get { return GetComponent<UIWidget>(); } }

        /// <summary>Whether the tween is running.</summary>
        public bool Playing { get { return enabled; } set { enabled = value; } }

        /// <summary>Plays the tween forward from its start.</summary>
        public void StartFwTween()
        {
            StartTweenPlayForward();
        }

        /// <summary>Plays the tween back to its start.</summary>
        public void RevertFwTween()
        {
            StartTweenPlayReverse();
        }

        /// <summary>Puts the tween at its end at once.</summary>
        public void ForceEnd()
        {
            SetTweenToEnd();
        }

        /// <summary>Puts the tween at its start at once.</summary>
        public void ForceStart()
        {
            SetTweenToBeginning();
        }

        /// <summary>Jumps to the tween's end and stops it.</summary>
        public void ForceComplete()
        {
            // SetTweenToEnd disables only when there is a target; disabling here also stops a
            // tween without one.
            SetTweenToEnd();
            enabled = false;
        }

        /// <summary>Sets the value the tween starts from (tweens with a number value).</summary>
        public virtual void SetFromValue(double _value)
        {
        }

        /// <summary>Sets the value the tween ends at (tweens with a number value).</summary>
        public virtual void SetToValue(double _value)
        {
        }

        public virtual void ValidateTween()
        {

        }

        public void Validate()
        {
            ValidateTween();
        }

        public void EnableUpdateMode(EUpdateMode _mode)
        {
            m_updateMode = _mode;
        }

        /// <summary> Puts the target in the state of the tween's current factor. </summary>
        public void ApplyCurrentValuesToTargetProperty()
        {
            // Without a target nothing is applied.
            if (m_target == null)
            {
                return;
            }
            OnUpdate(tweenFactor, false);
        }

        /// <summary> Puts the tween at its end. </summary>
        public void ResetToEnd()
        {
            // The factor is set even without a target; it then applies once a target is set and
            // the tween updates.
            tweenFactor = 1.0f;
            ApplyCurrentValuesToTargetProperty();
        }

        public virtual void CopyFrom(BBTargetedTween _template)
        {
            m_templateTween = _template;
        }

        [ContextMenu("Play Forward")]
        public void StartTweenPlayForward()
        {
            m_isInitialized = true;

            if(m_refTween != null)
            {
                // Waits for what remains of the reference tween, scaled: 0.4 s left with a
                // modifier of 1.0 adds 0.4 s. Each call adds to the delay already set.
                m_delay += m_refTween.PlayForwardAndGetRemainingTime() * m_delayModifier;
                // Enabled so the added delay starts counting down.
                enabled = true;
            }

            // Validated before playing so the from and to values are current.
            ValidateTween();
            PlayForward();
        }

        [ContextMenu("Play Reverse")]
        public void StartTweenPlayReverse()
        {
            m_isInitialized = true;

            if(m_refTween != null)
            {
                m_delay += m_refTween.PlayReverseAndGetRemainingTime() * m_delayModifier;
                enabled = true;
            }
            else if(m_incrementValueWithFrom)
            {
                m_amountPerDelta = -m_amountPerDelta;
            }

            ValidateTween();
            PlayReverse();
        }

        public void PrepareTweenForStart()
        {
            if(m_target == null)
            {
                return;
            }

            // Reset to the start before hiding, so the target reappears in its start state.
            SetTweenToBeginning();

            if(m_hideTargetOnPrepareTween)
            {
                m_target.SetActive(false);
            }
        }

        public void SetTweenToBeginning()
        {
            if(m_target == null)
            {
                return;
            }

            // Puts the target in its start state and disables the tween so it stays there.
            OnUpdate(0, true);
            enabled = false;
        }

        public void SetTweenToEnd()
        {
            if(m_target == null)
            {
                return;
            }

            OnUpdate(1, true);
            enabled = false;
        }

        protected virtual void Init()
        {

        }

        protected override void Start()
        {
            // Only widens: delay 0.5 plus duration 1 gives 1.5 from a preset of 0, while a preset
            // of 2 stays 2.
            DurationTweenLength = Mathf.Max(DurationTweenLength, delay + duration);
        }

        protected virtual void UpdatedCachedTarget()
        {
            // Needs a non-null target.
            m_transform = m_target.transform;
            m_rect = m_target.GetComponent<UIRect>();
        }

        /// <summary>
        /// Runs in the editor when Inspector values change; deactivated tweens snap to their end
        /// there.
        /// </summary>
        protected void OnValidate()
        {
            Init();
            ValidateTween();

            if(m_isDeactivated)
            {
                SetTweenToEnd();
            }
        }

        private void TriggerOnBeforeStart()
        {

        }

        protected void Awake()
        {
            // onConstrained then runs every time the tween finishes. Subclasses that declare their
            // own Awake must call base.Awake to keep this.
            EventDelegate.Add(onFinished, () => EventDelegate.Execute(onConstrained));
        }
    }
}
