namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Ticker Text")]
    public class BBTweenTickingCounterText : BBTargetedTween
    {
        public long from;
        public long to;
        private long m_defaultFrom, m_defaultTo;
        private long m_currentValue;
        private string m_sufix;
        private UILabel m_numberText;

        /// <summary>
        /// A null value keeps the previous suffix. Any other value is stored with one leading
        /// space, so "pts" is shown as " pts".
        /// </summary>
        public string StringSufix { set { if (value != null) m_sufix = " " + value; } }

        public int value
        {
            set
            {

            }
        }

        public override void SetFromValue(double _value)
        {
            // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
            from = (long)_value;
        }

        public override void SetToValue(double _value)
        {
            to = (long)_value;
        }

        /// <summary>The number the text shows now.</summary>
        public long Value { get { return m_currentValue; } }

        /// <summary>The format the number is written with (e.g. "N0").</summary>
        public string DecimalFormat { get; set; }

        public override void ValidateTween()
        {

        }

        /// <summary>The label that shows the number: the counter's own.</summary>
        protected override void UpdatedCachedTarget()
        {
            // Only a label on this same GameObject is found. Without one, the number still ticks
            // but nothing is displayed.
            m_numberText = GetComponent<UILabel>();
        }

        /// <summary>The number ticks from 'from' to 'to' with the tween; the label shows it.</summary>
        protected override void OnUpdate(float factor, bool isFinished)
        {
            // Math.Round rounds halves to even. For from 10, to 20 and factor 0.25, the result is
            // 10 + Round(2.5) = 12. A factor of 0.35 gives 10 + Round(3.5) = 14.
            m_currentValue = from + (long)System.Math.Round((to - from) * (double)factor);
            if (m_numberText != null)
            {
                // If no suffix was ever set, m_sufix is null and adds nothing to the text.
                m_numberText.text = m_currentValue.ToString(DecimalFormat ?? string.Empty) + m_sufix;
            }
        }

        private void Awake()
        {
            base.Awake();
            // The serialised from/to are remembered after the base Awake, before anything can
            // overwrite them through SetFromValue or SetToValue.
            m_defaultFrom = from;
            m_defaultTo = to;
            UpdatedCachedTarget();
        }

        public override void SetStartToCurrentValue() { }

        public override void SetEndToCurrentValue() { }
    }
}
