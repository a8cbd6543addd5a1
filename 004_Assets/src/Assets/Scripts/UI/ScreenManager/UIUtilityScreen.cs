using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    /// <summary>
    /// The screen that shows a wait over the others (a text, optionally a button and a mask that blocks the input).
    /// </summary>
    public class UIUtilityScreen : UIScreen
    {
        [SerializeField]
        private UIExtendedLabel m_waitLabel;

        [SerializeField]
        private UIButton m_waitButton;

        [SerializeField]
        private GameObject m_mask;

        private System.Action m_onButtonPress;
        private bool m_autoReset;

        /// <summary>True while a wait is shown.</summary>
        public bool IsWaiting { get; private set; }

        /// <summary>The text the wait shows.</summary>
        public string WaitText { get; private set; }

        /// <summary>Shows a wait with this text; the button is shown when a press handler is given.</summary>
        public void ShowWait(string _waitText = null, System.Action _fnOnButtonPress = null)
        {
            Show(_waitText, _fnOnButtonPress, false, false);
        }

        /// <summary>Shows a wait that only masks the input; with _autoReset the next wait replaces it.</summary>
        public void ShowMaskedWait(System.Action _fnOnButtonPress = null, bool _autoReset = false)
        {
            // A masked wait carries no text, so WaitText is null and the label is hidden.
            Show(null, _fnOnButtonPress, true, _autoReset);
        }

        public void HideWait()
        {
            // Does nothing when no wait is shown, so the fields and mask are reset only once.
            if (!IsWaiting)
            {
                return;
            }
            IsWaiting = false;
            WaitText = null;
            m_onButtonPress = null;
            m_autoReset = false;
            if (m_mask != null)
            {
                m_mask.SetActive(false);
            }
            DeActivate();
        }

        /// <summary>Presses the wait's button: calls its handler and hides the wait.</summary>
        public void OnWaitButtonPressed()
        {
            // The handler is read before HideWait clears it. It runs after the wait is hidden, so
            // it may show a new wait.
            System.Action handler = m_onButtonPress;
            HideWait();
            if (handler != null)
            {
                handler();
            }
        }

        private void Show(string _waitText, System.Action _fnOnButtonPress, bool _masked, bool _autoReset)
        {
            // A shown wait is hidden first unless it was an auto-reset one. An auto-reset wait is
            // overwritten in place without DeActivate.
            if (IsWaiting && !m_autoReset)
            {
                HideWait();
            }
            IsWaiting = true;
            WaitText = _waitText;
            m_onButtonPress = _fnOnButtonPress;
            m_autoReset = _autoReset;
            Activate();
            if (m_waitLabel != null)
            {
                // The label shows only for an unmasked wait with text. With null text, the old
                // text stays in the hidden label.
                m_waitLabel.gameObject.SetActive(!_masked && _waitText != null);
                if (_waitText != null)
                {
                    m_waitLabel.text = _waitText;
                }
            }
            if (m_waitButton != null)
            {
                m_waitButton.gameObject.SetActive(_fnOnButtonPress != null);
            }
            if (m_mask != null)
            {
                // The mask turns on for every wait, masked or not. Only HideWait turns it off.
                m_mask.SetActive(true);
            }
        }
    }
}
